/*
 * Holds a KOVS-type resource and adds nothing to the base class.
 */
namespace s11Editor.ResourceEditor
{
	public class s11MusicResource : s11Resource
	{
		public s11MusicResource(string filepath,int rid,uint start,uint length) 
			:base(filepath,rid,ResourceType.KOVS,start,length)
		{
		}

	}
}
