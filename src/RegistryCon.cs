/*
 * Reads and writes settings in the current user's registry under a fixed Software path plus a
 * section name, and converts packed integers to colors and indices to display labels. Each RegGet
 * getter maps an item index c2 to a value name in one section, reads it through GetRegData and
 * validates it. Plain integers are checked against a min, max and default triple from a flat table
 * at c2*3, and some packed integers against bit-field limits with a fixed fallback. Strings fall
 * back to a default array when missing or empty. The GetRegData and SetRegData overloads swallow
 * exceptions.
 */
using Microsoft.Win32;
using System.Drawing;

namespace LT_8NS1
{
    class RegistryCon
    {
        public RegistryCon()
        {
        }

        /// <summary>
        /// Indices 6 and 7 return fixed packed colors without reading, and 8 or more return 0.
        /// Example: a stored DispKeta (index 1) of 40 is above the row maximum of 30, so 8 comes
        /// back.
        /// </summary>
        public static int RegGetViewT1(int c2)
        {
            // 250 + (200 << 16) is 13107450, which RegGetIntoCol unpacks as red 250, green 0, blue
            // 200.
            if (c2 == 6) return 250 + (200 << 16);
            if (c2 == 7) return 150 + (100 << 16);
            if (c2 >= 8) return 0;

            // Three entries per index in the order minimum, maximum, default, so index c2 reads
            // positions c2*3 to c2*3+2.
            int[] iMinMaxDef = new int[] {
                       0,38655,12800,
                    3,  30,    8,
                    0,2564,  771,
                    0,   3, 0,
                    0, 511, 255,
                    30, 200703,  90,
                    0, 0, 0
            };

            int ipara = 0;
            int imin = iMinMaxDef[c2 * 3];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            string sreg = "DispSele";
            if (c2 == 0)
            {
                ipara = RegistryCon.GetRegData("DisNuL8S", "DispSele", -1);
                // The low nibble must be at most 5, bits 4 to 7 at most 5 (80 is 0x50), and bits 8
                // to 15 at most 150 (38400 is 150 << 8). A missing value or any violation gives 50
                // << 8, which is 12800.
                if (ipara == -1 || (ipara & 15) > 5 || (ipara & 0x00f0) > 80 || (ipara & 0xff00) > 38400)
                {
                    return 50 << 8;
                }
                return ipara;
            }
            else if (c2 == 1) sreg = "DispKeta";
            else if (c2 == 2)
            {
                ipara = RegistryCon.GetRegData("DisNuL8S", "DiapDKet", -1);
                // The low byte must be at most 4 and the second byte at most 10; otherwise the
                // result is 3 + (3 << 8), which is 771.
                if (ipara == -1 || (ipara & 255) > 4 || (ipara & 0xff00) > (10 << 8))
                {
                    return 3 + (3 << 8);
                }
                return ipara;
            }
            else if (c2 == 3) sreg = "DnumTime";
            else if (c2 == 4) sreg = "Dispchch";
            else if (c2 == 5) sreg = "FontSize";

            // The default 2147483602 lies above every maximum in the table, so a missing value
            // falls out of range and becomes idef.
            ipara = RegistryCon.GetRegData("DisNuL8S", sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Index 0 reads FontName with a default font name, and 2 reads PointTim with default "0";
        /// 1 and anything from 3 up return empty without reading.
        /// </summary>
        public static string RegGetViwT1St(int c2)
        {
            if (c2 >= 3) return "";
            string[] sinic = new string[] { "ＭＳ ゴシック", "", "0" };
            string sreg = "FontName";
            if (c2 == 1) return "";
            if (c2 == 2) sreg = "PointTim";
            string sinp = RegistryCon.GetRegData("DisNuL8S", sreg);
            if (sinp.Length < 1)
            {
                return sinic[c2];
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// Indices 15 and 16 return the same packed color as RegGetViewT1 index 6. Indices 17 to 25
        /// read GraColo0 to GraColo8 unvalidated with default 0. Indices 2, 4, 8 to 14 and 26 up
        /// return 0.
        /// </summary>
        public static int RegGetViwNGR(int c2)
        {
            if (c2 == 15 || c2== 16)            return 250+(200<<16);
            if (c2 >= 17 && c2 <= 25)
            {
                string ss1 = "GraColo" + (c2 - 17).ToString();
                int ii = RegistryCon.GetRegData("DisNGL8S", ss1, 0);
                return ii;
            }
            if (c2 >= 8) return 0;
            int[] iMinMaxDef = new int[] {
                       0,5,0,
                    0, 1023,   3,
                    0,0,0,
                    0, 511, 255,
                    0,0,0,
                    30, 2297855,  90,
                    0,2564, 771,
                    0,3,0
            };

            int ipara = 0;
            int imin = iMinMaxDef[(c2 * 3)];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            // Table items: TimeSele 0 to 5 default 0, PeMTChek 0 to 1023 default 3, ConditNu 0 to
            // 511 default 255, FontSize 30 to 2297855 default 90, and SubMenue 0 to 3 default 0.
            string sreg = "TimeSele";
            if (c2 == 1) sreg = "PeMTChek";
            if (c2 == 2) return 0;
            if (c2 == 3) sreg = "ConditNu";
            if (c2 == 4) return 0;
            if (c2 == 5) sreg = "FontSize";
            if (c2 == 6)
            {
                ipara = RegistryCon.GetRegData("DisNGL8S", "DiapDKet", -1);
                if (ipara == -1 || (ipara & 0x00ff) > 4 || (ipara & 0xff00) > (10 << 8))
                {
                    return 3 + (3 << 8);
                }
                return ipara;
            }
            if (c2 == 7) sreg = "SubMenue";
            ipara = RegistryCon.GetRegData("DisNGL8S", sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Indices 0 to 7 map to the eight value names below, each defaulting to the entry at the
        /// same position in sinic. For example, an empty SeDiStar gives "50.000".
        /// </summary>
        public static string RegGetViNGRSt(int c2)
        {
            if (c2 >= 8) return "";
            string[] sinic = new string[] { 
                  "ＭＳ ゴシック","0","1000","50.000","0",
                  "1","1000.0", "0",""};
            string sreg = "FontName";
            if (c2 == 1) sreg = "DispStar";
            if (c2 == 2) sreg = "DispEndp";
            if (c2 == 3) sreg = "SeDiStar";
            if (c2 == 4) sreg = "SeDiEndp";
            if (c2 == 5) sreg = "DispData";
            if (c2 == 6) sreg = "SeVoStar";
            if (c2 == 7) sreg = "SeVoEndp";

            string sinp = RegistryCon.GetRegData("DisNGL8S",sreg);
            if (sinp.Length < 1)
            {
                return sinic[c2];
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// The value name is AveragT plus c2 in decimal, so c2 = 3 reads AveragT3; any c2 is
        /// accepted, and a missing or empty value gives "1".
        /// </summary>
        public static string RegGetAvergSt(int c2)
        {   
            string sreg = "AveragT" + c2.ToString();
            string sinp=RegistryCon.GetRegData("Averag8S", sreg);
            if (sinp.Length < 1)
            {
                return "1";
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// Indices 17 to 25 read GraColo0 to GraColo8 with default 0, and 5 to 16 or 26 up return
        /// 0. The table gives ScrollDa a range of 10 to 90 with default 90, so a stored 5 becomes
        /// 90.
        /// </summary>
        public static int RegGetRealTime(int c2)
        {
            if (c2 >= 17 && c2 <= 25)
            {
                string ss1 = "GraColo" + (c2 - 17).ToString();
                int ii = RegistryCon.GetRegData("RealTi8S", ss1, 0);
                return ii;
            }
            if (c2 >= 5) return 0;

            int[] iMinMaxDef = new int[] {
                       0,1295,  4,
                    0,   768, 256,
                    0,2564,  771,
                    0,   511, 255,
                  10,    90,  90
            };

            int ipara = 0;
            int imin = iMinMaxDef[(c2 * 3)];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            string sreg = "CombSett";
            if (c2 == 1) sreg = "PeMTChek";
            if (c2 == 2)
            {
                ipara = RegistryCon.GetRegData("RealTi8S", "DiapDKet", -1);
                if (ipara == -1 || (ipara &255) > 4 || (ipara & 0xff00) > (10 << 8))
                {
                    return 3 + (3 << 8);
                }
                return ipara;
            }
            if (c2 == 3) sreg = "ConditNu";
            if (c2 == 4) sreg = "ScrollDa";
            ipara = RegistryCon.GetRegData("RealTi8S", sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Indices 0 to 4 read DispEndp, TempUpse, TempDown, VoltUpse and VoltDown, with defaults
        /// "250", "50", "0", "1000" and "0".
        /// </summary>
        public static string RegGetRealTiSt(int c2)
        {
            if (c2 >= 5) return "";
            string[] sinic = new string[] { 
                  "250","50","0",
                  "1000","0",
                  ""};
            string sreg = "DispEndp";
            if (c2 == 1) sreg = "TempUpse";
            if (c2 == 2) sreg = "TempDown";
            if (c2 == 3) sreg = "VoltUpse";
            if (c2 == 4) sreg = "VoltDown";

            string sinp = RegistryCon.GetRegData("RealTi8S", sreg);
            if (sinp.Length < 1)
            {
                return sinic[c2];
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// Index 0 reads radselet (0 to 1, default 0), 1 reads convchan (0 to 255, default 1), and
        /// 2 reads kouschan (0 to 255, default 255).
        /// </summary>
        public static int RegGetDisPrf(int c2)
        {
            if (c2 >= 3) return 0;

            int[] iMinMaxDef = new int[] {
                       0,1,0,
                    0,255,  1,
                    0,255,255
            };

            int ipara = 0;
            int imin = iMinMaxDef[(c2 * 3)];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            string sreg = "radselet";
            if (c2 == 1) sreg = "convchan";
            if (c2 == 2) sreg = "kouschan";
            ipara = RegistryCon.GetRegData("DprfTL8S", sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Indices 0 and 1 read gosalowt and gosahigt, both defaulting to "0".
        /// </summary>
        public static string RegGetDiPrfSt(int c2)
        {
            if (c2 >= 2) return "";
            string[] sinic = new string[] { 
                  "0","0",""};
            string sreg = "gosalowt";
            if (c2 == 1) sreg = "gosahigt";

            string sinp = RegistryCon.GetRegData("DprfTL8S", sreg);
            if (sinp.Length < 1)
            {
                return sinic[c2];
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// A positive isel switches the section from ConvTL8S to RealTxCv with the same value
        /// names; index 2 reads convchan in the range 0 to 511 with default 255.
        /// </summary>
        public static int RegGetCovTxt(int c2,int isel)
        {
            if (c2 >= 3) return 0;

            int[] iMinMaxDef = new int[] {
                       0,8191,0,
                    0,2564,  771,
                    0,511,255
            };

            int ipara = 0;
            int imin = iMinMaxDef[(c2 * 3)];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            string siso = "ConvTL8S";
            if (isel > 0) siso = "RealTxCv";

            string sreg = "CalVBase";
            if (c2 == 0)
            {
                ipara = RegistryCon.GetRegData(siso, sreg, 0);
                // The low nibble must be at most 5, bits 4 to 7 at most 1, and bits 8 to 11 at
                // most 8; a missing value is 0 and passes. Example: 0x315 is returned, while 0x20
                // fails because 32 > 16 and gives 0.
                if ((ipara & 15) > 5 || (ipara & 0x00f0) > 16 || (ipara & 0x0f00) > (8 << 8))
                {
                    return 0;
                }
                return ipara;
            }
            else if (c2 == 1)
            {
                ipara = RegistryCon.GetRegData(siso, "Decimpoi", -1);
                if (ipara == -1 || (ipara & 0x00ff) > 4 || (ipara & 0xff00) > (10 << 8))
                {
                    return 3 + (3 << 8);
                }
                return ipara;
            }
            if (c2 == 2) { sreg = "convchan"; }
            ipara = RegistryCon.GetRegData(siso, sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Uses the same isel section switch as RegGetCovTxt; indices 0 and 1 read CalTimSt and
        /// CalTimEd with default "0".
        /// </summary>
        public static string RegGetCvTxtSt(int c2,int isel)
        {
            if (c2 >= 3) return "";
            string[] sinic = new string[] { 
                  "0","0","",""};
            string siso = "ConvTL8S";
            if (isel > 0) siso = "RealTxCv";
            string sreg = "CalTimSt";
            if (c2 == 1) sreg = "CalTimEd";
            if (c2 == 2) return "";
            string sinp = RegistryCon.GetRegData(siso, sreg);
            if (sinp.Length < 1)
            {
                return sinic[c2];
            }
            else
            {
                return sinp;
            }
        }
        /// <summary>
        /// Reads the same two packed items as RegGetCovTxt indices 0 and 1, but always from
        /// CosvTL8S, and its CalVBase check leaves the low nibble unchecked; any other index
        /// returns 0.
        /// </summary>
        public static int RegGetCosvTxt(int c2)
        {
            int ipara = 0;
            if (c2 == 0)
            {
                ipara = RegistryCon.GetRegData("CosvTL8S", "CalVBase", 0);
                if ((ipara & 0x00f0) > 16 || (ipara & 0x0f00) > (8 << 8))
                {
                    return 0;
                }
                return ipara;
            }
            else if (c2 == 1)
            {
                ipara = RegistryCon.GetRegData("CosvTL8S", "Decimpoi", -1);
                if (ipara == -1 || (ipara & 0x00ff) > 4 || (ipara & 0xff00) > (10 << 8))
                {
                    return 3 + (3 << 8);
                }
                return ipara;
            }
            return 0;
        }
        /// <summary>
        /// The Sel items allow 0 to 2147483600 and the Con items 0 to 5, all defaulting to 0. The
        /// sentinel 2147483602 is just above 2147483600, so a missing Sel value still becomes 0.
        /// </summary>
        public static int RegGetMaTiJap(int c2)
        {
            if (c2 >= 4) return 0;
            string sreg = "MaTiSel0";
            int[] iMinMaxDef = new int[] {
                       0,2147483600,0,
                    0,5,  0,
                    0,2147483600,0,
                    0,5,  0
            };

            int imin = iMinMaxDef[c2 * 3];
            int imax = iMinMaxDef[(c2 * 3) + 1];
            int idef = iMinMaxDef[(c2 * 3) + 2];
            if (c2 == 1) sreg = "MaTiCon0";
            if (c2 == 2) sreg = "MaTiSel1";
            if (c2 == 3) sreg = "MaTiCon1";

            int ipara = RegistryCon.GetRegData("MaTiJL8S", sreg, int.MaxValue - 45);
            if (ipara < imin || ipara > imax)
            {
                ipara = idef;
            }
            return ipara;
        }
        /// <summary>
        /// Tests only red in bits 0 to 7 and green in bits 8 to 15, ignoring blue: both at most 128
        /// gives 100, otherwise 300. Example: 250 + (200 &lt;&lt; 16) has red 250, so the result is
        /// 300.
        /// </summary>
        public static int RegGetColIntInt(int inc)
        {
            int ig = (inc & 0xff00) >> 8;
            int ir = (inc & 0x00ff);
            if (ig <= 128 && ir <= 128) return 100;
            return 300;
        }
        /// <summary>
        /// Red comes from bits 0 to 7, green from 8 to 15 and blue from 16 to 23, ignoring the top
        /// byte; the three-argument FromArgb gives full alpha.
        /// </summary>
        public static Color RegGetIntoCol(int inc)
        {
            int ig = (inc & 0xff00) >> 8;
            int ib = (inc & 0xff0000) >> 16;
            int ir = (inc & 0xff);
            return Color.FromArgb(ir, ig, ib);
        }
        /// <summary>
        /// Packs in the reverse layout of RegGetIntoCol and drops alpha, so a round trip keeps the
        /// RGB values.
        /// </summary>
        public static int RegGetColtoIn(Color col)
        {
            int icol = col.R + (col.G << 8) + (col.B << 16);
            return icol;
        }
        /// <summary>
        /// Indices outside 0 to 18 give an empty string. Every label is padded with leading U+3000
        /// full-width spaces to six characters: one before the five-character millisecond labels
        /// and four before the two-character ones.
        /// </summary>
        public static string RegGetIntverU(int iuni)
        {
            string[] sunip = new string[] {
                    "\u3000１００ｍ秒","\u3000２００ｍ秒","\u3000５００ｍ秒",
                    "\u3000\u3000\u3000\u3000１秒", "\u3000\u3000\u3000\u3000２秒","\u3000\u3000\u3000\u3000３秒","\u3000\u3000\u3000\u3000５秒",
                    "\u3000\u3000\u3000１０秒","\u3000\u3000\u3000２０秒","\u3000\u3000\u3000３０秒", 
                    "\u3000\u3000\u3000\u3000１分", "\u3000\u3000\u3000\u3000２分","\u3000\u3000\u3000\u3000３分",
                    "\u3000\u3000\u3000\u3000５分", "\u3000\u3000\u3000１０分", "\u3000\u3000\u3000２０分",
                    "\u3000\u3000\u3000３０分", "\u3000\u3000\u3000１時間", "\u3000\u3000\u3000２時間",
                    ""
                    };
            if (iuni < 0 || iuni > 18) return "";
            return sunip[iuni];
        }

        /// <summary>
        /// When isfg is 1, the short form six entries later is chosen, so iuni 2 returns suni[8];
        /// any other isfg gives the long padded form.
        /// </summary>
        public static string RegGetTimUni(int iuni, int isfg)
        {
            string[] suni = new string[] { 
                "データ数", "\u3000\u3000秒数", "\u3000\u3000分数", "\u3000時間数",
                "\u3000\u3000日数", "\u3000\u3000時刻", "ﾃﾞｰﾀ","秒",
                "分","時間","日","時刻",""
             };
            if (iuni < 0 || iuni > 5) return "";
            if (isfg == 1) return suni[iuni + 6];
            return suni[iuni];
        }

        /// <summary>
        /// Indices 0 to 5 use the parallel arrays, long names when ifg is 0 and short codes
        /// otherwise; 10 has its own pair, and every other index gives the none pair.
        /// </summary>
        public static string RegGetLTKisu(int ikisu,int ifg)
        {            
            string[] kun = new string[] { "   none","LT200SA",
                 "LT200SB","LT200SC","LT-6-CA","LT-6-CB",
                  "   none",""};

            string[] skun = new string[] { "no","SA",
                   "SB","SC","CA","CB","no",""};
            
            if (ikisu >= 0 && ikisu < 6)
            {
                if (ifg == 0) return kun[ikisu];
                return skun[ikisu];
            }
            if (ikisu == 10)
            {
                if (ifg == 0) return "  LT-2A";
                return "2A";
            }
            if (ifg == 0) return "   none";
            return "no";
        }       
         
        /// <summary>
        /// Every read and write is relative to HKEY_CURRENT_USER, so each Windows user has separate
        /// settings.
        /// </summary>
        private static RegistryKey regk = Registry.CurrentUser;
        
        /// <summary>
        /// Opens the section read-only, and a missing key or value leaves idef. A non-integer value
        /// makes the cast throw before assignment, so the catch returns idef unchanged.
        /// </summary>
        public static int GetRegData(string st1, string st2, int idef)
        {
            try
            {
                string sstt = @"Software\Local AppWizard-Generated Applications\LT_8NS1\" + st1;
                using (RegistryKey regkR = regk.OpenSubKey(sstt, false))
                {
                    if (regkR != null) idef = (int)regkR.GetValue(st2, idef);
                }
                return idef;
            }
            catch
            {
                return idef;
            }
        }

        public static string GetRegData(string st1, string st2)
        {
            try
            {
                string sstt = @"Software\Local AppWizard-Generated Applications\LT_8NS1\" + st1;
                using (RegistryKey regkR = regk.OpenSubKey(sstt, false))
                {
                    // A missing key or value gives null and then an empty string; a value of
                    // another type makes the cast throw, which also returns an empty string.
                    string sdef = regkR == null ? null : (string)regkR.GetValue(st2);
                    if (sdef != null) return sdef;
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        public static void SetRegData(string st1, string st2, int ida)
        {
            try
            {
                string sstt = @"Software\Local AppWizard-Generated Applications\LT_8NS1\" + st1;
                // CreateSubKey makes any missing part of the path, and its handle is closed before
                // the section is reopened writable. An Int32 is stored as a DWORD for the int
                // GetRegData to read back, and any failure is swallowed.
                regk.CreateSubKey(sstt).Close();

                using (RegistryKey regkR = regk.OpenSubKey(sstt, true))
                    regkR.SetValue(st2, ida);
            }
            catch
            {
            }
        }
        public static void SetRegData(string st1, string st2, string sda)
        {
            try
            {
                string sstt = @"Software\Local AppWizard-Generated Applications\LT_8NS1\" + st1;
                regk.CreateSubKey(sstt).Close();

                // The text is stored as a string value for the string GetRegData; failures are
                // ignored as in the int overload.
                using (RegistryKey regkR = regk.OpenSubKey(sstt, true))
                    regkR.SetValue(st2, sda);
            }
            catch
            {
            }
        }
    }
}
