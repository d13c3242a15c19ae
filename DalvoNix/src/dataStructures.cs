/*
 * Declares an internal mutable struct of grid sizes, scale, spacing, a cell matrix and position
 * fields, plus three internal interfaces for obtaining a handle, running work, and querying or
 * releasing a handle.
 */
using System;

internal struct ImageLayout
{
    #region "dsPrivate"

    #region "Fields"

    public int Rows;
    public int Columns;
    public int DataRows;
    public int DataColumns;
    public int ModuleCount;
    public float ModuleScale;
    public int Margin;
    public int Padding;
    /// <summary>
    /// Copying the struct copies only this array reference, so the copies share the same cells.
    /// </summary>
    public byte[,] Cells;
    public int[] Sizes;
    public string Title;
    public char Marker;
    public int Index;
    public int Count;
    public int StartPosition;
    public int EndPosition;

    #endregion

    #endregion
}

#region "Interfaces"

internal interface IHandleProvider
{
    #region "Methods"

    IHandle GetHandle();
    
    #endregion
}

internal interface IRunnable
{
    #region "Methods"

    void Run();
    
    #endregion
}

internal interface IHandle
{
    #region "Methods"

    bool IsReady();
    object GetState();
    void Release();

    #endregion
}

#endregion
