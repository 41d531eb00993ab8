/*
 * Holds a controller type code as trimmed text and derives capability checks and a macro number by
 * comparing it with the predefined codes below.
 */
using System;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib {
  public struct CncType {
    public CncType( char[] chars ) : this( new string( chars ) ) { }
    /// <summary>
    /// Because of the trim, " 30 " and "30" compare alike; a null str throws here, and
    /// default(CncType) leaves Str null.
    /// </summary>
    public CncType( string str ) {
      Str = str.Trim();
    }

    public string Str { get; }
    /// <summary>
    /// Is3x matches 30, 31, 32 and 35; Is0i matches only "0".
    /// </summary>
    public bool Is3x { get { return this.EqualsAny( S30, S31, S32, S35 ); } }
    public bool Is0i { get { return this.EqualsAny( S0 ); } }
    public bool Is18 { get { return this.EqualsAny( S18 ); } }
    public bool Is15 { get { return this.EqualsAny( S15 ); } }

    public bool IsIespCnc(string modelInfo) {
      if (Is3x) { return true; }
      // A "0" type counts only when modelInfo is non-empty and not "None". The 3x types need no
      // modelInfo.
      return Is0i && (modelInfo.IsNullOrEmpty().Not() && modelInfo.EqualsIgnoreCase("None").Not());
    }

    public static readonly CncType S15 = new CncType( "15" );
    public static readonly CncType S16 = new CncType( "16" );
    public static readonly CncType S18 = new CncType( "18" );
    public static readonly CncType S21 = new CncType( "21" );
    public static readonly CncType S30 = new CncType( "30" );
    public static readonly CncType S31 = new CncType( "31" );
    public static readonly CncType S32 = new CncType( "32" );
    public static readonly CncType S35 = new CncType( "35" );
    public static readonly CncType S0 = new CncType( "0" );
    public static readonly CncType PD = new CncType( "PD" );
    public static readonly CncType PH = new CncType( "PH" );
    public static readonly CncType PM = new CncType( "PM" );
    public override string ToString() { return Str; }

    /// <summary>
    /// Returns 4330 for the 3x codes and for 0, 4130 for 16, 18 and 21, and -1 for any other code,
    /// including 15 and the P codes.
    /// </summary>
    public int G541WorkOffsetNoMacroNo {
      get {
        if (Is3x || this.EqualsAny(S0)) { return 4330; }
        if (this.EqualsAny(S16, S18, S21)) { return 4130; }
        return -1;
      }
    }
  }
}
