/*
 * Builds a square grid of module values addressed by coordinates centered on zero. Configure must
 * run first: it sets the size, fills the cells with -1, and draws the central rings and the corner
 * marks around them. Unless the grid is compact, it also draws lines of 2s and 3s on every 16th
 * row and column. PlaceBits then writes bits from the front of a BitBuffer into the ring just
 * outside the central square. PlaceBitsSpiral fills two-module strips outward from there with bits
 * taken from the back. Each placement method takes its own compact flag, and both step past grid
 * cells.
 */
using System;

sealed class
ModuleMatrix
{
    private int
    rows;

    private int
    cols;

    private int
    minRow;

    private int
    minCol;

    private int
    maxRow;

    private int
    maxCol;

    /// <summary>
    /// Fixed 151 by 151 store, so Configure's fill throws for more than 151 rows or columns.
    /// </summary>
    private int[,]
    modules = new int[151, 151];

    private bool
    compact;

    public ModuleMatrix() { }

    private static readonly int[,]
    LayerTable = new int[,] { { 1, 15, 15, 17, 6, 102, 13, 12, 6 }, { 1, 19, 19, 21, 6, 126, 18, 15, 8 }, { 2, 19, 19, 40, 6, 240, 40, 33, 19 }, { 2, 23, 23, 48, 6, 288, 49, 40, 24 }, { 3, 23, 23, 51, 8, 408, 70, 57, 33 }, { 3, 27, 27, 60, 8, 480, 84, 68, 40 }, { 4, 27, 27, 76, 8, 608, 110, 89, 53 }, { 4, 31, 31, 88, 8, 704, 128, 104, 62 }, { 5, 37, 37, 120, 8, 960, 178, 144, 87 }, { 6, 41, 41, 156, 8, 1248, 232, 187, 114 }, { 7, 45, 45, 196, 8, 1568, 294, 236, 145 }, { 8, 49, 49, 240, 8, 1920, 362, 291, 179 }, { 9, 53, 53, 230, 10, 2300, 433, 348, 214 }, { 10, 57, 57, 272, 10, 2720, 516, 414, 256 }, { 11, 61, 61, 316, 10, 3160, 601, 482, 298 }, { 12, 67, 67, 364, 10, 3640, 691, 554, 343 }, { 13, 71, 71, 416, 10, 4160, 793, 636, 394 }, { 14, 75, 75, 470, 10, 4700, 896, 718, 446 }, { 15, 79, 79, 528, 10, 5280, 1008, 808, 502 }, { 16, 83, 83, 588, 10, 5880, 1123, 900, 559 }, { 17, 87, 87, 652, 10, 6520, 1246, 998, 621 }, { 18, 91, 91, 720, 10, 7200, 1378, 1104, 687 }, { 19, 95, 95, 790, 10, 7900, 1511, 1210, 753 }, { 20, 101, 101, 864, 10, 8640, 1653, 1324, 824 }, { 21, 105, 105, 940, 10, 9400, 1801, 1442, 898 }, { 22, 109, 109, 1020, 10, 10200, 1956, 1566, 976 }, { 23, 113, 113, 920, 12, 11040, 2116, 1694, 1056 }, { 24, 117, 117, 992, 12, 11904, 2281, 1826, 1138 }, { 25, 121, 121, 1066, 12, 12792, 2452, 1963, 1224 }, { 26, 125, 125, 1144, 12, 13728, 2632, 2107, 1314 }, { 27, 131, 131, 1224, 12, 14688, 2818, 2256, 1407 }, { 28, 135, 135, 1306, 12, 15672, 3007, 2407, 1501 }, { 29, 139, 139, 1392, 12, 16704, 3205, 2565, 1600 }, { 30, 143, 143, 1480, 12, 17760, 3409, 2728, 1702 }, { 31, 147, 147, 1570, 12, 18840, 3616, 2894, 1806 }, { 32, 151, 151, 1664, 12, 19968, 3832, 3067, 1914 } };

    private static readonly int[,]
    CharacterTable = new int[,] { { 0, -1, -1, -1, -1, -1 }, { 1, 32, 32, 32, 13, 32 }, { 2, 65, 97, 1, 3338, 48 }, { 3, 66, 98, 2, 11808, 49 }, { 4, 67, 99, 3, 11296, 50 }, { 5, 68, 100, 4, 14880, 51 }, { 6, 69, 101, 5, 33, 52 }, { 7, 70, 102, 6, 34, 53 }, { 8, 71, 103, 7, 35, 54 }, { 9, 72, 104, 8, 36, 55 }, { 10, 73, 105, 9, 37, 56 }, { 11, 74, 106, 10, 38, 57 }, { 12, 75, 107, 11, 39, 44 }, { 13, 76, 108, 12, 40, 46 }, { 14, 77, 109, 13, 41, -1 }, { 15, 78, 110, 27, 42, -1 }, { 16, 79, 111, 28, 43, -1 }, { 17, 80, 112, 29, 44, -1 }, { 18, 81, 113, 30, 45, -1 }, { 19, 82, 114, 31, 46, -1 }, { 20, 83, 115, 64, 47, -1 }, { 21, 84, 116, 92, 58, -1 }, { 22, 85, 117, 94, 59, -1 }, { 23, 86, 118, 95, 60, -1 }, { 24, 87, 119, 96, 61, -1 }, { 25, 88, 120, 124, 62, -1 }, { 26, 89, 121, 126, 63, -1 }, { 27, 90, 122, 127, 91, -1 }, { 28, -1, -1, -1, 93, -1 }, { 29, -1, -1, -1, 123, -1 }, { 30, -1, -1, -1, 125, -1 }, { 31, -1, -1, -1, -1, -1 } };

    /// <summary>
    /// Example: 15 rows give minRow -7 and maxRow 7. The -1 fill covers only the rows by cols
    /// corner that the centered coordinates reach.
    /// </summary>
    public void
    Configure(int rowCount, int colCount, bool isCompact)
    {
        rows = rowCount;
        cols = colCount;
        compact = isCompact;
        minCol = -1 * ((cols - 1) / 2);
        minRow = -1 * ((rows - 1) / 2);
        maxCol = (cols - 1) / 2;
        maxRow = (rows - 1) / 2;
        int row;
        for (row = 0; row < rows; row++)
        {
            int col;
            for (col = 0; col < cols; col++)
                modules[row, col] = -1;
        }
        DrawConcentricRings();
        DrawFinderSeparators();
        if (!compact)
            DrawAlignmentGrid();
    }

    /// <summary>
    /// Adds |minRow| and |minCol| to map centered coordinates to array indexes; with 15 rows, row
    /// -7 maps to 0 and row 7 to 14.
    /// </summary>
    public void
    SetModule(int row, int col, int value)
    { modules[row + Math.Abs(minRow), col + Math.Abs(minCol)] = value; }

    public int
    GetMinRow()
    { return minRow; }

    public int
    GetMinCol()
    { return minCol; }

    public int
    GetMaxRow()
    { return maxRow; }

    public int
    GetMaxCol()
    { return maxCol; }

    public int
    GetModule(int row, int col)
    {
        return modules[row + Math.Abs(minRow), col + Math.Abs(minCol)];
    }

    /// <summary>
    /// Colors the square from -size to size by Chebyshev distance max(|j|, |k|): even distances get
    /// 1 and odd ones 0. The center and the outer ring (distance 6, or 4 when compact) are
    /// therefore 1.
    /// </summary>
    public void
    DrawConcentricRings()
    {
        int size = 6;
        if (compact)
            size = 4;
        int j;
        for (j = -1 * size; j <= size; j++)
        {
            int k;
            for (k = -1 * size; k <= size; k++)
            {
                int distance = Math.Abs(j);
                if (Math.Abs(k) > distance)
                    distance = Math.Abs(k);
                if ((distance + 1) % 2 == 0)
                    SetModule(j, k, 0);
                else
                    SetModule(j, k, 1);
            }
        }
    }

    /// <summary>
    /// Every cell written has one coordinate at plus or minus half + 1, just outside the ring
    /// square, so none touches the rings.
    /// </summary>
    public void
    DrawFinderSeparators()
    {
        int half = 6;
        if (compact)
            half = 4;
        SetModule(-1 * half - 1, -half, 0);
        SetModule(-1 * half - 1, half + 1, 0);
        SetModule(-1 * half, half + 1, 0);
        SetModule(half + 1, half + 1, 0);
        SetModule(half + 1, half, 1);
        SetModule(half + 1, half + 1, 0);
        SetModule(half + 1, -1 * half, 1);
        SetModule(half + 1, -1 * half - 1, 1);
        SetModule(half, -1 * half - 1, 0);
        SetModule(-1 * half, -1 * half - 1, 1);
        SetModule(-1 * half - 1, -1 * half - 1, 1);
        SetModule(-1 * half - 1, -1 * half, 1);
    }

    /// <summary>
    /// C# % keeps the sign, so 0 and negative multiples of 16 also count. The value alternates 2
    /// and 3 by the parity of j + k, and the placement methods test for both values to skip grid
    /// cells.
    /// </summary>
    public void
    DrawAlignmentGrid()
    {
        int j;
        for (j = minRow; j <= maxRow; j++)
        {
            int k;
            for (k = minCol; k <= maxCol; k++)
            {
                if (j % 16 == 0 || k % 16 == 0)
                {
                    if ((j + k + 1) % 2 == 0)
                        SetModule(j, k, 2);
                    else
                        SetModule(j, k, 3);
                }
            }
        }
    }

    /// <summary>
    /// Puts bits.Length() / 4 bits on each side at distance half + 1, one from the buffer's front
    /// per cell: down the left column, right along the bottom, up the right column, then left along
    /// the top.
    /// </summary>
    public void
    PlaceBits(BitBuffer bits, bool isCompact)
    {
        int half = 6;
        int count = bits.Length() / 4;
        if (isCompact)
            half = 4;
        int col = -half - 1;
        int row = -half + 1;
        int index;
        for (index = 0; index < count; index++)
        {
            // On meeting a grid cell the run shifts one step and stays shifted. Example, full
            // mode: 40 bits give 10 per side. The left side starts at row -5, meets grid row 0 at
            // index 5, and so fills rows -5 to -1 and 1 to 5.
            if (GetModule(row + index, col) == 2 || GetModule(row + index, col) == 3)
                row++;
            if (bits.TakeLeadingBits(1) == 0)
                SetModule(row + index, col, 0);
            else
                SetModule(row + index, col, 1);
        }
        col = -half + 1;
        row = half + 1;
        for (index = 0; index < count; index++)
        {
            if (GetModule(row, col + index) == 2 || GetModule(row, col + index) == 3)
                col++;
            if (bits.TakeLeadingBits(1) == 0)
                SetModule(row, col + index, 0);
            else
                SetModule(row, col + index, 1);
        }
        col = half + 1;
        row = -half + 2;
        // In full mode the start is one row lower because the skip at row 0 moves the run back by
        // one: with 10 per side it covers rows 5 to 1 and -1 to -5, mirroring the left side.
        if (isCompact)
            row = -half + 1;
        for (index = count - 1; index >= 0; index--)
        {
            if (GetModule(row + index, col) == 2 || GetModule(row + index, col) == 3)
                row--;
            if (bits.TakeLeadingBits(1) == 0)
                SetModule(row + index, col, 0);
            else
                SetModule(row + index, col, 1);
        }
        col = -half + 2;
        if (isCompact)
            col = -half + 1;
        row = -half - 1;
        for (index = count - 1; index >= 0; index--)
        {
            if (GetModule(row, col + index) == 2 || GetModule(row, col + index) == 3)
                col--;
            if (bits.TakeLeadingBits(1) == 0)
                SetModule(row, col + index, 0);
            else
                SetModule(row, col + index, 1);
        }
    }

    /// <summary>
    /// Each pass lays a two-module strip down the left, right along the bottom, up the right and
    /// left along the top, two bits per step from the buffer's end. It then moves edge and corner
    /// out by 2 until edge passes minCol. Example, compact: edge -7 and corner -5 give 13 steps per
    /// side, 104 bits in all. The next edge, -9, ends the loop for a 15-column grid.
    /// </summary>
    public void
    PlaceBitsSpiral(BitBuffer bits, bool isCompact)
    {
        int half = 6;
        if (isCompact)
            half = 4;
        int edge = -half - 3;
        int corner = -half - 1;
        while (edge >= minCol)
        {
            int endCol = edge;
            int col = edge;
            int colB = edge + 1;
            int row = corner;
            // A strip that would sit on a grid column (a multiple of 16) shifts one column
            // outward, together with its end column.
            if (colB % 16 == 0)
            {
                colB--;
                col--;
                endCol--;
            }
            if (col % 16 == 0)
            {
                col--;
                endCol--;
            }
            int rowLimit = Math.Abs(corner) + 2;
            if ((row - 1) % 16 == 0 || (row - 2) % 16 == 0)
                rowLimit++;
            while (row <= rowLimit)
            {
                // With the non-short-circuit |, compact mode writes every row, while full mode
                // skips grid rows.
                if (row % 16 != 0 | isCompact)
                {
                    SetModule(row, colB, bits.TakeTrailingBits(1));
                    SetModule(row, col, bits.TakeTrailingBits(1));
                }
                row++;
            }
            int colLimit = Math.Abs(col);
            col = colB + 1;
            row = Math.Abs(corner) + 2;
            int rowB = Math.Abs(corner) + 1;
            if (rowB % 16 == 0)
            {
                rowB++;
                row++;
            }
            if (row % 16 == 0)
                row++;
            while (col <= colLimit)
            {
                if (col % 16 != 0 | isCompact)
                {
                    SetModule(rowB, col, bits.TakeTrailingBits(1));
                    SetModule(row, col, bits.TakeTrailingBits(1));
                }
                col++;
            }
            col = Math.Abs(edge);
            colB = Math.Abs(edge + 1);
            row = rowB - 1;
            if (colB % 16 == 0)
            {
                colB++;
                col++;
                edge--;
            }
            if (col % 16 == 0)
            {
                col++;
                edge--;
            }
            while (row >= -1 * rowLimit)
            {
                if (row % 16 != 0 | isCompact)
                {
                    SetModule(row, colB, bits.TakeTrailingBits(1));
                    SetModule(row, col, bits.TakeTrailingBits(1));
                }
                row--;
            }
            col = colB - 1;
            row = corner - 2;
            rowB = corner - 1;
            if (rowB % 16 == 0)
            {
                rowB--;
                row--;
                corner--;
            }
            if (row % 16 == 0)
            {
                row--;
                corner--;
            }
            while (col >= endCol)
            {
                if (col % 16 != 0 | isCompact)
                {
                    SetModule(rowB, col, bits.TakeTrailingBits(1));
                    SetModule(row, col, bits.TakeTrailingBits(1));
                }
                col--;
            }
            edge -= 2;
            corner -= 2;
        }
    }
}
