using Xunit;

// The editor's windows share one Windows Forms thread state under Mono: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
