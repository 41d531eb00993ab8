/*
 * Turns a bit-flag error code into newline-separated messages, one for each set bit, for a given
 * CNC type. ErrCodeToString first collects the positions of the set bits in ascending order. It
 * then maps each position to a message through one of three tables, chosen by the type's Str. A
 * position or type with no table entry gets a formatted fallback that names the type and the bit.
 * Message text comes from the "FocasErrCodeMixin" resource section through ResStr, except for
 * three literal codes in the second table, and a zero code yields an empty string.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static class FocasErrCodeMixin
    {
        public static string ErrCodeToString(int errCode, CncType type)
        {
            // A negative input goes to App.ThrowException with the code formatted into ResStr(1).
            // The decoding below needs a non-negative value, because the loop ends only once the
            // shifted code reaches zero.
            if (errCode < 0)
            {
                App.ThrowException(ResStr(1).FormatStr(errCode));
            }
            // wk holds errCode shifted right by wkNo, so its low bit is bit wkNo of the original
            // code.
            Int64 wk = errCode;
            List<int> wkWork = new List<int>();
            int wkNo = 0;

            // Trace for 5 (binary 101): at wkNo 0 the low bit is 1, so 0 is recorded and wk
            // becomes 2. At wkNo 1 the low bit is 0 and wk becomes 1. At wkNo 2 it records 2 and
            // wk becomes 0, so the loop stops with [0, 2].
            while (wk != 0)
            {
                if ((wk & 1) != 0)
                {
                    wkWork.Add(wkNo);
                }
                // Shifting the original code by wkNo + 1 gives the same value as shifting wk by
                // one more place.
                wk = errCode >> (wkNo + 1);

                wkNo++;
            }
            // Messages are appended in ascending bit order with a newline between them, so nothing
            // comes before the first one.
            string ret = string.Empty;

            foreach (int i in wkWork)
            {
                if (ret.Length != 0) ret += "\n";
                // The table is picked by comparing Str values, so any CncType whose Str equals
                // that of S15 uses this table.
                if (type.Str == CncType.S15.Str)
                {
                    switch (i)
                    {
                        case 0://bit0
                            ret += ResStr(2);
                            break;
                        case 1://bit1	X3: PARITY
                            ret += ResStr(3);
                            break;
                        case 2://bit2	X2: PARITY
                            ret += ResStr(4);
                            break;
                        case 3://bit3	X1: PARITY
                            ret += ResStr(5);
                            break;
                        case 4://bit4	X0: PARITY
                            ret += ResStr(6);
                            break;
                        case 5://bit5
                            ret += ResStr(7);
                            break;
                        case 6://bit6
                            ret += ResStr(8);
                            break;
                        case 7://bit7	PROM: ECC ERROR
                            ret += ResStr(9);
                            break;
                        case 8://bit8	PROM: PARITY ERROR
                            ret += ResStr(10);
                            break;
                        case 10://bit10    PROM: BUS FAULT
                            ret += ResStr(11);
                            break;
                        case 12://bit12	INCORRECT MEMORY INSTALLATION OF BI BOARD
                            ret += ResStr(12);
                            break;
                        case 13://bit13	Macro absolute parls
                            ret += ResStr(13);
                            break;
                        case 14://bit14    Caution: low battery for absutle postion detector
                            ret += ResStr(14);
                            break;
                        case 15://bit15    ILLEGAL ADDRESS IN PROTOCOL SEQUENCE
                            ret += ResStr(15);
                            break;
                        case 16://bit16	    PROTOCOL SEQUENCE ERROR(1) WITH DNC OPERATION
                            ret += ResStr(16);
                            break;
                        case 17://bit17     WARNING ON BUZZER(BU-GARA) FORM CMT AT 9600 BAUD
                            ret += ResStr(17);
                            break;
                        case 18://bit18     PROTOCOL SEQUENCE ERROR(2) WITH DNC OPERATION
                            ret += ResStr(18);
                            break;
                        case 19://bit19     THIS COMMON VARIABLE IS READ-ONLY
                            ret += ResStr(19);
                            break;
                        case 20://bit20     OVERFLOW OCCURRED IN CALCULATION OF ABLOLUTE POSITION
                            ret += ResStr(20);
                            break;
                        // Bits 9 and 11, and bits 21 and up, have no S15 entry and get ResStr(21)
                        // formatted with the type and the bit number.
                        default:
                            ret += ResStr(21).FormatStr(type, i);
                            break;
                    }
                }
                else if (type.Str == CncType.S16.Str || type.Str == CncType.S18.Str || type.Str == CncType.S21.Str || type.Str == CncType.S0.Str || type.Str == CncType.PD.Str || type.Str == CncType.PH.Str)
                {
                    // Shared table for S16, S18, S21, S0, PD and PH. Bits 0 to 2 produce fixed
                    // alarm code strings instead of resource text.
                    switch (i)
                    {
                        case 0:
                            ret += "P/S100";
                            break;
                        case 1:
                            ret += "P/S000";
                            break;
                        case 2:
                            ret += "P/S101";
                            break;
                        case 3:
                            ret += ResStr(22);
                            break;
                        case 4:
                            ret += ResStr(23);
                            break;
                        case 5:
                            ret += ResStr(24);
                            break;
                        case 6:
                            ret += ResStr(25);
                            break;
                        case 7:
                            ret += ResStr(26);
                            break;
                        case 8:
                            ret += ResStr(27);
                            break;
                        case 9:
                            ret += ResStr(28);
                            break;
                        case 10:
                            ret += ResStr(29);
                            break;
                        case 11:
                            ret += ResStr(30);
                            break;
                        case 13:
                            ret += ResStr(31);
                            break;
                        case 15:
                            ret += ResStr(32);
                            break;
                        // Bits 12 and 14, and bits 16 and up, reach this formatted fallback.
                        default:
                            ret += ResStr(33).FormatStr(type, i);
                            break;
                    }
                }
                else if (type.Str == CncType.S30.Str || type.Str == CncType.PM.Str)
                {
                    // Table for S30 and PM, covering bits 0 to 19 with no gaps.
                    switch (i)
                    {
                        case 0:
                            ret += ResStr(34);
                            break;
                        case 1:
                            ret += ResStr(35);
                            break;
                        case 2:
                            ret += ResStr(36);
                            break;
                        case 3:
                            ret += ResStr(37);
                            break;
                        case 4:
                            ret += ResStr(38);
                            break;
                        case 5:
                            ret += ResStr(39);
                            break;
                        case 6:
                            ret += ResStr(40);
                            break;
                        case 7:
                            ret += ResStr(41);
                            break;
                        case 8:
                            ret += ResStr(42);
                            break;
                        case 9:
                            ret += ResStr(43);
                            break;
                        case 10:
                            ret += ResStr(44);
                            break;
                        case 11:
                            ret += ResStr(45);
                            break;
                        case 12:
                            ret += ResStr(46);
                            break;
                        case 13:
                            ret += ResStr(47);
                            break;
                        case 14:
                            ret += ResStr(48);
                            break;
                        case 15:
                            ret += ResStr(49);
                            break;
                        case 16:
                            ret += ResStr(50);
                            break;
                        case 17:
                            ret += ResStr(51);
                            break;
                        case 18:
                            ret += ResStr(52);
                            break;
                        case 19:
                            ret += ResStr(53);
                            break;
                        // Only bit 20 and above reach this fallback.
                        default:
                            ret += ResStr(54).FormatStr(type, i);
                            break;
                    }
                }
                else
                {
                    // Any other type has no table, so every set bit becomes ResStr(55) formatted
                    // with the type and the bit.
                    ret += ResStr(55).FormatStr(type, i);
                }
            }

            return ret;
        }

        /// <summary>
        /// Looks up resource string number no in the "FocasErrCodeMixin" section of App.ResStr.
        /// </summary>
        private static string ResStr(int no)
        {
            return App.ResStr.Get("FocasErrCodeMixin", no);
        }
    }
}
