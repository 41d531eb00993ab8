/*
 * Extension helpers for RobotVersionType. Name looks up resource strings 1 to 3 under
 * RobotVersionType, GetUFNo maps each version to the number RobotDevice passes when initialising
 * CurPosU1, and GetAll lists the enum values. Both switches throw ArgumentOutOfRangeException for
 * a value outside the three cases.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    public static class RobotVersionTypeMixIn
    {
        public static string Name(this RobotVersionType type)
        {
            string strType;
            switch (type)
            {
                case RobotVersionType.Earlier7DA4:
                    strType = ResStr(1);
                    break;
                case RobotVersionType.Equals7DA4:
                    strType = ResStr(2);
                    break;
                case RobotVersionType.Later7DA4:
                    strType = ResStr(3);
                    break;
                default:
                    {
                        throw new ArgumentOutOfRangeException("type", type, null);
                    }
            }
            return strType;
        }

        /// <summary>
        /// Returns 15 for Earlier7DA4, 63 for Equals7DA4 and -1 for Later7DA4. A new version needs
        /// a case here, otherwise ConnectOrReconnect throws when it reaches CurPosU1.
        /// </summary>
        public static int GetUFNo(this RobotVersionType type)
        {
            int UFNo;
            switch (type)
            {
                case RobotVersionType.Earlier7DA4:
                    UFNo = 15;
                    break;
                case RobotVersionType.Equals7DA4:
                    UFNo = 63;
                    break;
                case RobotVersionType.Later7DA4:
                    UFNo = -1;
                    break;
                default:
                    {
                        throw new ArgumentOutOfRangeException("type", type, null);
                    }
            }
            return UFNo;
        }

        public static List<RobotVersionType> GetAll()
        {
            return EnumMixIn.GetAll<RobotVersionType>();
        }

        private static string ResStr(int no)
        {
            return Program.ResStr.Get("RobotVersionType", no);
        }
    }
}
