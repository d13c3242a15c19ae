/*
 * Defines option enums for the Aztec, barcode, Data Matrix, PDF417 and QR Code namespaces: modes,
 * preferred sizes, error correction levels, masks, versions and symbologies. Several namespaces
 * declare their own enumMode, so that name means a different type depending on the using
 * directive. Several enums give value 0 to their Auto member, so an unset field of that type
 * starts as Auto.
 */
namespace DalvoNix.Std.Aztec
{
    #region "enums"

    /// <summary>
    /// mdAuto is 0, so it is the default value of this type.
    /// </summary>
    public enum enumMode
    {
        mdAuto = 0,
        mdBinary = 1
    }
    
    /// <summary>
    /// Values rise with symbol side. 15 has only a Compact member (1). 19, 23 and 27 each have a
    /// Size member on an even value, with the Compact one right after it. From Size31X31 = 8 on
    /// there is one member per size, up to Size151X151 = 36.
    /// </summary>
    public enum enumPreferredFormat
    {
        pfAuto = 0, 
        pf15X15_Compact = 1, 
        Size19X19 = 2, 
        pf19X19_Compact = 3, 
        Size23X23 = 4,
        pf23X23_Compact = 5,
        Size27X27 = 6,
        pf27X27_Compact = 7,
        Size31X31 = 8,
        Size37X37 = 9,
        Size41X41 = 10,
        Size45X45 = 11,
        Size49X49 = 12,
        Size53X53 = 13,
        Size57X57 = 14,
        Size61X61 = 15,
        Size67X67 = 16,
        Size71X71 = 17,
        Size75X75 = 18,
        Size79X79 = 19,
        Size83X83 = 20,
        Size87X87 = 21,
        Size91X91 = 22,
        Size95X95 = 23,
        Size101X101 = 24, 
        Size105X105 = 25, 
        Size109X109 = 26, 
        Size113X113 = 27, 
        Size117X117 = 28, 
        Size121X121 = 29, 
        Size125X125 = 30, 
        Size131X131 = 31, 
        Size135X135 = 32, 
        Size139X139 = 33, 
        Size143X143 = 34, 
        Size147X147 = 35, 
        Size151X151 = 36, 
    }

    #endregion
}
namespace DalvoNix.Std.Barcode
{

    #region "enums"

    /// <summary>
    /// Numbering starts at 1 and runs to UPC_E = 21, so the default value 0 matches no named
    /// member.
    /// </summary>
    public enum enumSymbologyType
    {
        Codabar = 1, 
        Code_11, 
        Code_128, 
        Code_128_Set_A, 
        Code_128_Set_B, 
        Code_128_Set_C, 
        Code_39, 
        Code_39_Extended, 
        Code_93, 
        EAN128_UCC_GS1_128, 
        EAN_13, 
        EAN_8, 
        Industrial_2_of_5_Barcode, 
        Interleaved_2_of_5_Barcode, 
        ISBN, 
        JAN_13, 
        JAN_8, 
        Matrix_2_of_5_Barcode, 
        MSI_Plessey, 
        UPC_A, 
        UPC_E
    }

    public enum enumCodaBarChar
    {
        CharA, 
        CharB, 
        CharC, 
        CharD
    }

    public enum enumUPCESystem
    {
        ustSystem0 = 0,
        ustSystem1 = 1
    }

    #endregion
}
namespace DalvoNix.Std.DataMatrix
{

    #region "enums"

    public enum enumMode
    {
        Ascii = 0,
        C40 = 1,
        mdText = 2,
        mdBase256 = 3
    }
    
    public enum enumPreferredFormat
    {
        pfAuto = 0, 
        Size10X10 = 1, 
        Size12X12 = 2, 
        Size14X14 = 3, 
        Size16X16 = 4, 
        Size18X18 = 5, 
        Size20X20 = 6, 
        Size22X22 = 7, 
        Size24X24 = 8, 		
		Size26X26 = 9,
        /// <summary>
        /// From here values are implicit and continue from 9, so square sizes run from Size32X32 =
        /// 10 to Size144X144 = 24.
        /// </summary>
        Size32X32,
        Size36X36,
        Size40X40,
        Size44X44,
        Size48X48,
        Size52X52,
        Size64X64,
        Size72X72,
        Size80X80,
        Size88X88,        
        Size96X96,        
        Size104X104,
        Size120X120,        
        Size132X132,
        Size144X144,
        /// <summary>
        /// Rectangular sizes follow the square ones, from Size8X18 = 25 to Size16X48 = 30.
        /// </summary>
        Size8X18,
        Size8X32,
        Size12X26,
        Size12X36,
        Size16X36,
        Size16X48
    }

    #endregion
}
namespace DalvoNix.Std.PDF417
{

    #region "enums"

    /// <summary>
    /// Implicit numbering makes each value equal its level digit, from Level0 = 0 to Level8 = 8.
    /// </summary>
    public enum enumECLevel
    {
        Level0, 
        Level1, 
        Level2, 
        Level3, 
        Level4, 
        Level5, 
        Level6, 
        Level7, 
        Level8
    }
    
    /// <summary>
    /// Unlike the Aztec enumMode, mdAuto is 2 here, so the default value of this type is mdBinary.
    /// </summary>
    public enum enumMode
    {
        mdBinary = 0,
        mdText = 1,        
        mdAuto = 2
    }

    #endregion
}
namespace DalvoNix.Std.QRCode
{

    #region "enums"

    public enum enumLevel
    {
	    Low = 0,
	    Medium = 1,
	    Quartile = 2,
	    High = 3
    }
    
    /// <summary>
    /// Each MaskN has value N + 1, which leaves 0 for mkAuto; for example, Mask3 = 4.
    /// </summary>
    public enum enumMask
    {
	    mkAuto = 0, 
	    Mask0 = 1,
	    Mask1 = 2,
	    Mask2 = 3,
	    Mask3 = 4,
	    Mask4 = 5,
	    Mask5 = 6,
	    Mask6 = 7,
	    Mask7 = 8
    }
    
    public enum enumMode
    {
	    mdNumeric = 0,
	    mdAlphaNumeric = 1,
	    mdBinary = 2,
	    mdMixed = 3
    }
    
    /// <summary>
    /// Each VersionN has value N, from 1 to 40, with vrAuto at 0.
    /// </summary>
    public enum enumVersion
    {
	    vrAuto = 0, 
	    Version1 = 1,
	    Version2 = 2,
	    Version3 = 3,
	    Version4 = 4,
	    Version5 = 5,
	    Version6 = 6,
	    Version7 = 7,
	    Version8 = 8,
	    Version9 = 9,
	    Version10 = 10,
	    Version11 = 11,
	    Version12 = 12,
	    Version13 = 13,
	    Version14 = 14,
	    Version15 = 15,
	    Version16 = 16,
	    Version17 = 17,
	    Version18 = 18,
	    Version19 = 19,
	    Version20 = 20,
	    Version21 = 21,
	    Version22 = 22,
	    Version23 = 23,
	    Version24 = 24,
	    Version25 = 25,
	    Version26 = 26,
	    Version27 = 27,
	    Version28 = 28,
	    Version29 = 29,
	    Version30 = 30,
	    Version31 = 31, 
	    Version32 = 32,
	    Version33 = 33, 
	    Version34 = 34,
	    Version35 = 35,
	    Version36 = 36,
	    Version37 = 37,
	    Version38 = 38,
	    Version39 = 39,
	    Version40 = 40
    }

    #endregion
}
