using System;

namespace SpatialDimWpfDlg
{
  // Allplan replaces '\' with '/' in the material catalog path.
  // This class returns the last part of such a path

  public class Utils
  {
    /// <summary>
    /// Splits on both separators, so mixed paths such as "a\b/c" give "c". If there is no
    /// separator, the input comes back whole. A trailing separator gives an empty string. A null
    /// input throws.
    /// </summary>
    public static string stripMaterial ( string In)
    {
      Char[] delims = { '/', '\\' };
      string[] words = In.Split ( delims);

      // Split always returns at least one element, so the else branch is never taken.
      if (words.Length > 0)
        return words[words.Length - 1];
      else
        return In;
    }
  }

}
