/*
 * Rebuilds the sensor selection combo boxes from the stored codes isprt_ida1 (manufacturer) and
 * isprt_ida2 (a flat sensor code). setprtcomB1 lists manufacturers, setprtcomB5 lists that
 * manufacturer's series, and setprtcomB2 is refilled by setcomb2Item for the chosen series.
 * comb1indn and comb2cdan supply the series count and the per-series values that split the flat
 * code into a series and an offset. When done, isprt_ida2 is rebuilt from the series start plus
 * the setprtcomB2 selection, so the stored code always matches what the boxes show.
 */
using System;
using System.Windows.Forms;
using FTD2XX_NET;

namespace LT_8NS1
{
    public partial class SetTempRT : System.Windows.Forms.Form
    {
        #region common
        // COMBOBOXの初期化
        private void comB1ColSet(int iini)
        {
            // One name table per manufacturer index; every table ends with an empty string that
            // the loops below never reach when the counts they use stop short of it.
            String[] buff, @as, bi, bn, dc, de, dg, dj, dk, dl, dm, dn, dp, dq;
            int ib1, ib2, ib3, ib4, ib5, ib6, ib7;
            // Manufacturer names in setprtcomB1 index order; this index is the value tested
            // against 0..12 further down.
            buff = new string[] { "ＲＴＤ(測温抵抗体)", "ＪＩＳサーミスタ測温体", "三菱マテリアル", "村田製作所", "日機装サーモ",
                                "パナソニック", "SEMITEC(石塚電子)", "立山科学(タカラ)", "BetaTHERM", "TDK-EPC(Epcos)", 
                                "GE Sensing", "U.S. Sensor", "Vishay BCcomp", ""};
            // Number of manufacturers shown, picked by isprt_iver; the 13 stops before the
            // trailing empty name, and a 0 entry leaves setprtcomB1 empty.
            int[] nw = new int[] { 13, 13, 0 };
            @as = new string[] { "", "" };
            bi = new string[] { "素子互換式サーミスタ", "" };
            bn = new string[] { "ＴＨ０３シリーズ", "ＴＨ０５シリーズ", "ＴＮ０５シリーズ", "ＴＨ１１シリーズ",
                                "ＴＮ１１シリーズ", "ＴＨ２０シリーズ", "" };
            dc = new string[] { "ＮＣＰ０３シリーズ", "ＮＣＰ１５シリーズ", "ＮＣＰ１８シリーズ", "ＮＣＰ２１シリーズ", 
                                "NTSA0/NTSD0/NTSD1", "" };
            de = new string[] { "44000/45/46/48/55/44900", "４５０シリーズ", "" };
            dg = new string[] { "ＥＲＴＪＺシリーズ", "ＥＲＴＪ０シリーズ", "ＥＲＴＪ１シリーズ", "" };
            dj = new string[] { "ＡＰサーミスタ", "ＡＴサーミスタ", "ＣＴサーミスタ", "ＥＴサーミスタ", "ＦＴサーミスタ", 
                                "ＧＴサーミスタ", "ＨＴサーミスタ", "ＪＴサーミスタ", "ＫＴサーミスタ", "" };
            dk = new string[] { "タカラサーミスタ", "" };
            dl = new string[] { "Micro BetaCHIP P(MCD)", "High Humidity Env(MRBD)", "Miniature Grass Ther.", "" };
            dm = new string[] { "Ｋ４５(ネジ)", "Ｋ１６４(5.5φ)", "Ｋ５００／Ｋ５０1(6φ)", "Ｇ５４０(0.8φ)", "Ｇ５５０(1.3φ)",
                                "Ｇ５６０(2.3φ)", "Ｍ７０３(端子)", "Ｓ８６１(2.41φ)", "Ｓ８６３(2.41φ)", "Ｓ８７１(2.5φ)",
                                "Ｍ８９１(3.5φ)", "Ｓ８９１(4.5φ)", "" };
            dn = new string[] { "ＴＹＰＥ　Ｃ１００", "ＴＹＰＥ　ＤＣ９５", "ＴＹＰＥ　ＥＣ９５", "ＴＹＰＥ　ＭＡ", 
                                "ＴＹＰＥ　ＭＣ６５", "ＴＹＰＥ　ＲＬ０５", "ＴＹＰＥ　ＲＬ１０", "ＴＹＰＥ　ＲＬ２０", "" };
            dp = new string[] { "ＰＲ(Ultra Precision)", "ＰＳ／ＰＴ(Standard Precision)", "ＫＳ／ＫＴ(Standard Precision)", 
                                "ＰＷ／ＰＸ(Precision)", "ＫＷ／ＫＸ(Precision)", "DO-35 Standard", "DO-35 Interchangeable", 
                                "DO-41 Standard", "Standard Leaded Epoxy", "Miniature Epoxy", "End-Banded Chip 1206", 
                                "End-Banded Chip 0805", "End-Banded Chip 0603", "End-Banded Chip 0402", "LL-34 MiniMELF", 
                                "LL31/LL41 MicroMELF", "UL Recognized USUG1000", "UL Recognized USUR1000", "" };
            dq = new string[] { "NTCALUG02/03(LUG)", "Ice Cube Sensor", "NTCLE100E3(Radial)", "NTCLE101E3..SB0(Radial)",
                                "NTCLE203E3(Radial)", "NTCLE203E3..SB0(Radial)", "NTCLE305E4..SB(Micro)", "NTCLE413E2",
                                "NTCLE400/LS100/LP100", "NTCLG100E2(Axial)", "NTCS0402E3(Chip 0402)", "NTCS0603E3(Chip 0603)",
                                "NTCS0805E3(Chip 0805)", "NTCSMELFE3(MELF)", "" };
            try
            {
                // ib3 starts at -1 so that, if no series matches, setprtcomB2's selection is left
                // as setcomb2Item set it; ib4 and ib7 default to the first series and a zero
                // start.
                ib3 = -1;
                ib4 = 0;
                ib6 = 0;
                ib7 = 0;
                // Only a call with iini == 0 refills setprtcomB1; any other value keeps the
                // current manufacturer list and selection and rebuilds only the dependent boxes.
                if (iini == 0)
                {
                    setprtcomB1.Items.Clear();
                    for (ib1 = 0; ib1 < nw[isprt_iver]; ib1++)
                    {
                        setprtcomB1.Items.Add(buff[ib1]);
                    }
                    // Only the low 13 bits of isprt_ida1 are used as the manufacturer index;
                    // higher bits are ignored here.
                    ib1 = isprt_ida1 & 0x1fff;
                    // An out-of-range stored index falls back to the first manufacturer, e.g. 15
                    // with 13 entries selects 0.
                    ib1 = (ib1 >= nw[isprt_iver]) ? 0 : ib1;
                    setprtcomB1.SelectedIndex = ib1;
                }

                // setprtcomB5 is always cleared and refilled, because its contents depend on the
                // manufacturer selected just above.
                setprtcomB5.Items.Clear();
                // ib5 is the series count that the loops use, so it must not be larger than the
                // matching name table's length.
                ib5 = comb1indn(setprtcomB1.SelectedIndex);
                // Indexes 0, 1 and 7 have a single series, so the whole of isprt_ida2 is the
                // offset and no start value is subtracted (ib7 stays 0).
                if (setprtcomB1.SelectedIndex == 0)
                {
                    setprtcomB5.Items.Add(@as[0]);
                    ib3 = isprt_ida2;
                    ib6 = comb2cdan(1, 0, 0);
                }
                if (setprtcomB1.SelectedIndex == 1)
                {
                    setprtcomB5.Items.Add(bi[0]);
                    ib3 = isprt_ida2;
                    ib6 = comb2cdan(1, 0, 1);
                }
                if (setprtcomB1.SelectedIndex == 2)
                {
                    // For multi-series makers, each series whose comb2cdan(0, …) value is not
                    // above isprt_ida2 overwrites the match, so with ascending values the last one
                    // wins. Example: values 0, 10, 20 and isprt_ida2 = 25 give ib4 = 2, ib7 = 20,
                    // ib3 = 5.
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(bn[ib1]);
                        ib2 = comb2cdan(0, ib1, 2);
                        // A code below every series' value leaves ib3 at -1 and ib4/ib7 at 0.
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            // comb2cdan(1, …) gives the size passed to setcomb2Item and later used
                            // as the upper bound for the offset.
                            ib6 = comb2cdan(1, ib1, 2);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 3)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dc[ib1]);
                        ib2 = comb2cdan(0, ib1, 3);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 3);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 4)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(de[ib1]);
                        ib2 = comb2cdan(0, ib1, 4);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 4);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 5)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dg[ib1]);
                        ib2 = comb2cdan(0, ib1, 5);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 5);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 6)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dj[ib1]);
                        ib2 = comb2cdan(0, ib1, 6);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 6);
                            ib4 = ib1;
                        }
                    }
                }
                // Same single-series handling as indexes 0 and 1.
                if (setprtcomB1.SelectedIndex == 7)
                {
                    setprtcomB5.Items.Add(dk[0]);
                    ib3 = isprt_ida2;
                    ib6 = comb2cdan(1, 0, 7);
                }
                if (setprtcomB1.SelectedIndex == 8)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dl[ib1]);
                        ib2 = comb2cdan(0, ib1, 8);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 8);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 9)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dm[ib1]);
                        ib2 = comb2cdan(0, ib1, 9);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 9);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 10)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dn[ib1]);
                        ib2 = comb2cdan(0, ib1, 10);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 10);
                            ib4 = ib1;
                        }
                    }
                }
                if (setprtcomB1.SelectedIndex == 11)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dp[ib1]);
                        ib2 = comb2cdan(0, ib1, 11);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 11);
                            ib4 = ib1;
                        }
                    }
                }
                // The last manufacturer handled; an index outside 0..12 adds no series and leaves
                // every default in place.
                if (setprtcomB1.SelectedIndex == 12)
                {
                    for (ib1 = 0; ib1 < ib5; ib1++)
                    {
                        setprtcomB5.Items.Add(dq[ib1]);
                        ib2 = comb2cdan(0, ib1, 12);
                        if (isprt_ida2 >= ib2)
                        {
                            ib3 = isprt_ida2 - ib2;
                            ib7 = ib2;
                            ib6 = comb2cdan(1, ib1, 12);
                            ib4 = ib1;
                        }
                    }
                }

                // setprtcomB2 must be refilled before its SelectedIndex is set below, otherwise
                // the index could point past its items.
                setcomb2Item(ib7, ib6);
                // ib4 is the matched series, or 0 when none matched.
                setprtcomB5.SelectedIndex = ib4;
                // An offset at or beyond the series size resets to the first entry, e.g. offset 7
                // with size 5 becomes 0; -1 passes through unchanged.
                ib3 = (ib3 >= ib6) ? 0 : ib3;
                // Skipped when no series matched, so the -1 marker is never assigned as a
                // selection.
                if (ib3 >= 0)
                {
                    setprtcomB2.SelectedIndex = ib3;
                }
                // Writes back a consistent flat code: series start plus the position actually
                // selected. With the example above, 20 + 5 stores 25 again.
                isprt_ida2 = ib7 + setprtcomB2.SelectedIndex;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including an invalid SelectedIndex, is
                // reported with code 6203 and ends the method, leaving the boxes partly rebuilt
                // and isprt_ida2 unchanged.
                System.Windows.Forms.MessageBox.Show("Error6203: " + ex.Message);
            }
        }
        #endregion
    }
}
