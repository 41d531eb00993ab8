/*
 * Builds Eyeshot display entities for the cut-path 3D view: a coloured point for a path position,
 * an arrow mesh for a drill, and a group of three boxes for a bite holder. The drill and holder
 * builders both take their length from GetToolLength, which uses the simulated length first, then
 * the tool's entered length, then DefaultToolLength. Every call creates new entities, so the
 * caller owns the returned geometry and places it.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Ralvero.Common.Data;
using System.Drawing;
using Point = devDept.Eyeshot.Entities.Point;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    public static class CutPath3DObject
    {
        public static Point CreatePathDot(Point3D pt)
        {
            // The default dot is orange with size 7.
            return CreatePathDot(pt, Color.Orange, 7);
        }
        public static Point CreatePathDot(Point3D pt, Color color, float size)
        {
            var entity = new Point(pt, size);
            entity.Color = color;
            // byEntity makes the viewer draw the point in its own Color rather than the colour of
            // its layer.
            entity.ColorMethod = colorMethodType.byEntity;
            return entity;
        }
        /// <summary>
        /// 3Dモデル機能のミル部(ドリルヘッドのイメージ)作成メソッド
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="calcToolLength">シミュレート対象工具長さ</param>
        /// <returns></returns>
        public static Mesh CreateDrill(ToolRelated.Tool tool, double calcToolLength)
        {
            //Arrowでドリルヘッドのイメージを表現
            var rBottom = tool.Dia / 2;
            var len = GetToolLength((double)tool.Length, calcToolLength);
            // GetToolLength only returns 1.0 or less when the simulated length is at most 1 and
            // the entered length is above 0 but at most 1, for example 0.5. In that case the arrow
            // is ten diameters long, so a tool of diameter 10 gives 100.
            if (len <= 1.0)
            {
                len = tool.Dia * 10;
            }
            // The stem and head radii are both half the diameter, and the head length is a fifth
            // of that radius, built with 16 slices. For diameter 10, the head is 1 long on a stem
            // of length len.
            var entity = Mesh.CreateArrow(rBottom, len, rBottom, rBottom / 5, 16, Mesh.natureType.RichSmooth);
            
            entity.Color = Color.LightGreen;

            return entity;
        }

        /// <summary>
        /// 工具長さ(ドリルヘッドの長さ)を取得する
        /// 計算値が1より大きければ計算値を、
        /// 工具長さ入力値が0より大きければ工具長さ入力値、
        /// どちらも該当しない場合は既定値を返す。
        /// </summary>
        /// <param name="inputLength">工具長さ入力値</param>
        /// <param name="calcLength">工具長さ計算値</param>
        /// <returns></returns>
        private static double GetToolLength(double inputLength, double calcLength)
        {
            // The checks run in this order so that a simulated length above 1 wins even when the
            // entered length is valid: (50, 0.5) returns 50, (0, 0.5) returns 100, and (50, 200)
            // returns 200.
            if (calcLength <= 1.0 && inputLength <= 0)
            {
                return DefaultToolLength;
            }
            if (calcLength <= 1.0)
            {
                return inputLength;
            }
            return calcLength;
        }

        /// <summary>
        /// 加工中のバイトホルダーの形状を作成して返す
        /// </summary>
        /// <returns></returns>
        public static EntityList CreateBiteHolder(ToolRelated.Tool tool, double calcToolLength)
        {
            //ホルダー部(③符号)
            var hh = 30;
            // These are integer divisions, so hw is 10, and further down tw is 8 and pincipalPct
            // is 15.
            var hw = hh / 3;
            var hl = 25;

            //ピラミッド部(①符号)
            var th = 24;
            var tw = th / 3;
            var len = GetToolLength(tool.Length.ToOver(1), calcToolLength);

            var pincipalPct = hh / 2;
            // The spindle part is 12 wide, 2 more than the holder, and 15 deep and 15 high.
            var pocketWidth = hw + 2;
            var pocketHigt = pincipalPct;

            var holder = Mesh.CreateBox(hw, hh, hl);
            holder.Color = Color.LightGreen;

            //下底が24となるピラミッド(tw,th,len)を作成してから、ホルダー部の中心に寄せるために移動メソッドにて移動している
            var pyramid = Mesh.CreateBox(tw, th, len);
            pyramid.Color = Color.LightGreen;

            // ②符号(主軸に刺さる部分)
            var biteHolder = Mesh.CreateBox(pocketWidth, pincipalPct, pocketHigt);
            biteHolder.Color = Color.Yellow;

            // With hw 10, tw 8, hh 30 and th 24, the offset is (1, 6, 0). This centres the
            // narrower box across X and lines its far Y face up with the holder's.
            var pyramidMove = Vector3D.Subtract(
                new Point3D((hw - tw).ToDbl() / 2, hh - th, 0),
                Point3D.Origin
            );
            pyramid.Translate(pyramidMove);

            //Y軸、Z軸に余白1
            var pocketMove = Vector3D.Subtract(new Point3D((hw - pocketWidth).ToDbl() / 2, -1.0, -1.0), Point3D.Origin);
            biteHolder.Translate(pocketMove);

            // The entities are added in the order holder, pyramid, spindle part.
            var gEntities = new EntityList();
            gEntities.Add(holder);
            gEntities.Add(pyramid);
            gEntities.Add(biteHolder);
            return gEntities;
        }

        /// <summary>
        /// ドリルヘッドの長さの取得に失敗した場合にこの値を代わりに設定する
        /// </summary>
        private static float DefaultToolLength = 100;
    }
}
