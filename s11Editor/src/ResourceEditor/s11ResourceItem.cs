/*
 * Declares a progress callback delegate and two enums, HexType and ResourceType, whose values
 * count up from zero.
 */
using System;


namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// Progress performer
    /// </summary>
    /// <param name="value">Current value</param>
    /// <param name="max">Maximum</param>
    public delegate void ProgressPerform(int value, int max);

    public enum HexType
    {
        /// <summary>
        /// GRASS is pinned to 0 and the rest follow in order, so BY_LOAD is 19.
        /// </summary>
        GRASS = 0, CLAY, SAND, WETLAND, POISON, FOREST, S_RIVER, L_RIVER, SEA, WASTE, LOAD, BAR_LOAD, BRIDGE, FORD, BANK, KEEPOUT, CASTLE, HARBOR, BARRIER, BY_LOAD
    }

    public enum ResourceType
    {
        /// <summary>
        /// NONE takes 0, the default, and MSG is 17.
        /// </summary>
        NONE, WFTX, KSEF, FCVD, NUNO, PAC, WKMD, TOD, LINK, KOVS, GCOL, SHEX, SEFF, K3ST, DIST, SENV, OBJS, MSG
    }

}
