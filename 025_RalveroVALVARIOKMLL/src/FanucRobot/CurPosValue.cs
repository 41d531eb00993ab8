/*
 * Wraps one slot of a robot device's current-position data table. Init adds the slot through
 * AddCurPosUF and keeps the returned object, and GetValue then reads that slot into a new Result
 * record each call. When the device is in debug mode, GetValue fills the Result with generated
 * numbers chosen by the "RobotAxisValueType" debug key instead of reading the table. The read runs
 * inside Skin.ExceptionResult, and Name is copied onto the Result first. Result holds pre-sized
 * arrays (9 position values, 7 config values, 9 joint values) plus named accessors and a one-line
 * log formatter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
  /// <summary>
  /// カレント位置テーブルへのFRRJIf.dllの抽象化。
  /// </summary>
  public class CurPosValue
  {
    /// <summary>
    /// Device whose DataTable owns the slot and whose IsDebug and DebugKeys switch GetValue to
    /// generated values.
    /// </summary>
    RobotDevice Dev { get; set; }

    /// <summary>
    /// Slot object returned by AddCurPosUF; it stays null on an instance not built through Init,
    /// which makes Valid false.
    /// </summary>
    FRRJIf.DataCurPos Obj { get; set; }

    /// <summary>
    /// Obj== null || !Obj.Valid であるとき、
    /// このクラスの目的である値を参照できない。
    /// </summary>
    public bool Valid => Obj?.Valid == true;

    /// <summary>
    /// カレント位置テーブルにスロットを追加して初期化する。
    /// </summary>
    public static CurPosValue Init(RobotDevice dev, string name, FRRJIf.FRIF_DATA_TYPE type, int group, int uf)
    {
      // Dev, Obj and Name have private setters, and within this class only Init assigns them. Each
      // call adds a new slot to the device table.
      var obj = new CurPosValue();
      obj.Dev = dev;
      obj.Name = name;
      obj.Obj = dev.DataTable.AddCurPosUF(type, group, uf);
      NcLib.Program.AddDetailLog(Current.Method, $"<{name}> : type={type}, group={group}, uf={uf}");
      return obj;
    }


    /// <summary>
    /// カレント位置テーブルから値を取得する。
    /// </summary>
    public Result GetValue()
    {
      // A fresh Result comes with its arrays already allocated and Valid false, so a failed read
      // still returns correctly sized arrays.
      var ret = new Result();
      ret.Name = Name;
      Skin.ExceptionResult($"<{Name}> GetValue", () =>
      {
        // The validity check runs before the debug branch, so debug values also require a valid
        // slot.
        if (!Valid)
          NcLib.Program.ThrowException($"<{Name}> is invalid.");

        if (Dev.IsDebug) // デバッグ出力値。
        {

          string value;
          // A missing key becomes "", which takes the same random branch as "1".
          if (!Dev.DebugKeys.TryGetValue("RobotAxisValueType", out value))
            value = "";



          if (value.IsNullOrEmpty() || value == "1")
          {
            // The length comes from the preallocated array, so this yields 9 values in -100..100.
            ret.Xyzwpr = Utils.GetRandoms<float>(ret.Xyzwpr.Length, range: new Range<float>(-100.0f, 100.0f));
          }else if (value == "2")
          {

            // +側限界値に全て設定する。
            ret.Xyzwpr = new [] { 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, 100.0f }; // X, Y, Z, W, P, R, E1, E2, E3 の9要素。値はダミー値。				
          }else if (value == "3")
          {
				// X～Rを+側限界値に設定し、付加軸をランダム値とする。
				ret.Xyzwpr = new [] { 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, 100.0f, Utils.GetRandom<float>(-100.0f, 100.0f), Utils.GetRandom<float>(-100.0f, 100.0f), Utils.GetRandom<float>(-100.0f, 100.0f) }; // X, Y, Z, W, P, R, E1, E2, E3 の9要素。
          }
          else
          {
            // Any unrecognised key value, for example "7", behaves like "1".
            ret.Xyzwpr = Utils.GetRandoms<float>(ret.Xyzwpr.Length, range: new Range<float>(-100.0f, 100.0f));
          }
          // Config gets 7 random values in 0..6, while UF, ValidC and ValidJ are zeroed. UT is
          // left at its default of 0.
          ret.Config = Utils.GetRandoms<short>(ret.Config.Length, range: new Range<short>(0, 6));
          ret.Joint = Utils.GetRandoms<float>(ret.Joint.Length, range: new Range<float>(-100.0f, 100.0f));
          ret.UF = 0;
          ret.ValidC = 0;
          ret.ValidJ = 0;
          ret.Valid = true;
        }
        else
        {
          // The slot fills the arrays and shorts by reference, and its boolean return becomes
          // Result.Valid.
          ret.Valid = Obj.GetValue(ref ret.Xyzwpr, ref ret.Config, ref ret.Joint, ref ret.UF, ref ret.UT, ref ret.ValidC, ref ret.ValidJ);
        }
      });

      // The Result is returned even when the body threw; Valid then stays false unless it was
      // already set.
      return ret;
    }

    /// <summary>
    /// Set only by Init and used as the tag in log and exception text; it defaults to "".
    /// </summary>
    public string Name { get; private set; }
    = "";

    /// <summary>
    /// The arrays are typed as Array because they are passed by ref to Obj.GetValue, and a ref
    /// argument must match the parameter type exactly.
    /// </summary>
    public record Result
    {
      public string Name { get; set; }
      = ""; // Skin.ExceptionResultで必要。

      /// <summary>
      /// True only after the debug branch or a successful slot read.
      /// </summary>
      public bool Valid { get; set; }

      public Array Xyzwpr;

      public Array Config;

      public Array Joint;

      public short UF;

      public short UT;

      public short ValidC;

      public short ValidJ;

      public Result()
      {
        // The accessors below unbox indices 0..8 of this array as float, so replacing it with a
        // shorter or non-float array makes them throw.
        Xyzwpr = new float[9];
        Config = new short[7];
        Joint = new float[9];
      }

      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのx座標値。F1。
      /// </summary>
      public float HandRobotAxisX => (float)Xyzwpr.GetValue(0);
      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのy座標値。F2。
      /// </summary>
      public float HandRobotAxisY => (float)Xyzwpr.GetValue(1);
      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのz座標値。F3。
      /// </summary>
      public float HandRobotAxisZ => (float)Xyzwpr.GetValue(2);
      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのw回転値(度)。F4。 
      /// </summary>
      public float HandRobotAxisW => (float)Xyzwpr.GetValue(3);
      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのp回転値(度)。F5。 
      /// </summary>
      public float HandRobotAxisP => (float)Xyzwpr.GetValue(4);
      /// <summary>
      /// 9要素のXyzwprの値のうち、ロボットのr回転値(度)。F6。 
      /// </summary>
      public float HandRobotAxisR => (float)Xyzwpr.GetValue(5);

      /// <summary>
      /// 9要素のXyzwprの値のうち、付加軸1の値。F7。
      /// </summary>
      public float AddAxis1 => (float)Xyzwpr.GetValue(6);
      /// <summary>
      /// 9要素のXyzwprの値のうち、付加軸2の値。F8。
      /// </summary>
      public float AddAxis2 => (float)Xyzwpr.GetValue(7);
      /// <summary>
      /// 9要素のXyzwprの値のうち、付加軸3の値。F9。
      /// </summary>
      public float AddAxis3 => (float)Xyzwpr.GetValue(8);

      /// <summary>
      /// For a valid result this produces, for example, "&lt;Pos:Result&gt; UF=0 UT=0 :
      /// Xyzwpr=1,2,...,9 : Config=0,...,6 : Joint=... ValidC=0 ValidJ=0". No ":" separator appears
      /// before ValidC.
      /// </summary>
      public string ToLogString()
      {
        if (!Valid)
          return $"<{Name}:Result> data is invalid.";

        var items = new List<string>();
        items.Add($"{nameof(UF)}={UF}");
        items.Add($"{nameof(UT)}={UT}");
        items.Add(":");
        items.Add("Xyzwpr=" + Xyzwpr.Cast<float>().Select(x => x.ToString()).JoinStr(","));
        items.Add(":");
        items.Add("Config=" + Config.Cast<short>().Select(x => x.ToString()).JoinStr(","));
        items.Add(":");
        items.Add("Joint=" + Joint.Cast<float>().Select(x => x.ToString()).JoinStr(","));
        items.Add($"{nameof(ValidC)}={ValidC}");
        items.Add($"{nameof(ValidJ)}={ValidJ}");
        return $"<{Name}:Result> " + items.JoinStr(" ");
      }
    }
  }
}
