namespace SpatialDimWpfDlg
{
  /// <summary>
  /// Definition of dimensioning function types
  /// </summary>
  internal enum eDlgFunction
  {
    /// <summary>
    /// Undefined function
    /// </summary>
    funcUNDEF = 0,

    /// <summary>
    /// Get material
    /// </summary>
    funcGET_MAT = 1,

    /// <summary>
    /// Read favorite
    /// </summary>
    funcREAD_FAV = 2,

    /// <summary>
    /// Write favorite
    /// </summary>
    funcWRITE_FAV = 3,

    /// <summary>
    /// Adopt existing object in create mode
    /// </summary>
    funcADOPT = 4,
  };
}
