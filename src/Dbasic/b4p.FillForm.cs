namespace Dbasic
{
    using Dbasic.EnhancedControls;
    using System;
    using System.Windows.Forms;
    
    public partial class b4p
    {
        /// <summary>
        /// Fills every control from the stored options array. Slots are fixed: 0 LED number, 1-3
        /// call profiles, 4 call on/off, 5 text on/off, 6-8 text profiles, 9 text repeat count, 10
        /// text silent timeout, 11 e-mail on/off, 12-14 e-mail profiles, 15 e-mail repeat count, 16
        /// e-mail time. The save handlers write back to the same slots.
        /// </summary>
        private String __main_fillform()
        {
            String _y = "";
            String _x = "";
            String _temp = "";
            String _y0 = "";
            String _x0 = "";
            String _y1 = "";
            String _y2 = "";
            String _z = "";
            String _v = "";
            String _y3 = "";
            String _x1 = "";
            String _x2 = "";
            String _y4 = "";
            String _y5 = "";
            String _z0 = "";
            String _y6 = "";
            Double __anz;
            Double __counter;
            Double __anz0;
            Double __counter0;
            try
            {
                String tmpVar = ((String[])this.var__main_inifile)[4];
                _temp = tmpVar;
                // Only the exact string "1" checks the box. Null, empty, "0" and any other text
                // all leave it unchecked.
                if (LCompareEqual(_temp == null ? "" : _temp, "1"))
                {
                    this.__main_chkphoneaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar0 = ((String[])this.var__main_inifile)[1];
                _x = tmpVar0;
                if (LCompareEqual(_x == null ? "" : _x, "1"))
                {
                    this.__main_chkphoneprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar1 = ((String[])this.var__main_inifile)[2];
                _y1 = tmpVar1;
                if (LCompareEqual(_y1 == null ? "" : _y1, "1"))
                {
                    this.__main_chkphoneprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar2 = ((String[])this.var__main_inifile)[3];
                _y = tmpVar2;
                if (LCompareEqual(_y == null ? "" : _y, "1"))
                {
                    this.__main_chkphoneprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                this.__main_txtphonepattern.Text = "";
                _z = "0";
                // The loop runs from 0 to count-1. An empty count string parses to 0, which gives
                // -1 here, so the loop does not run and the pattern box stays empty.
                __anz = (this.var__main_iphoneanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_iphoneanzarray, (IFormatProvider)cul)) - 1.0;
                __counter = Double.Parse(_z, (IFormatProvider)cul);
                while (__counter <= __anz)
                {
                    CEnhancedTextBox dzVar0 = (this.__main_txtphonepattern);
                    String tmpVar3 = ((System.Windows.Forms.Control)this.__main_txtphonepattern).Text;
                    // The index is parsed back from the text counter _z, which is kept in step
                    // with __counter. The pattern array must hold at least count entries, or this
                    // read throws.
                    String tmpVar4 = ((String[])this.var__main_phonepattern)[(int)(_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul))];
                    _y2 = tmpVar4;
                    ((System.Windows.Forms.Control)dzVar0).Text = tmpVar3 + (_y2 == null ? "" : _y2);
                    // A comma goes only between entries, never after the last one. For example,
                    // with a count of 3 and entries "100", "200" and "300", the box ends up as
                    // "100,200,300".
                    if ((_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul)) < ((this.var__main_iphoneanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_iphoneanzarray, (IFormatProvider)cul)) - 1.0))
                    {
                        ((System.Windows.Forms.Control)this.__main_txtphonepattern).Text = ((System.Windows.Forms.Control)this.__main_txtphonepattern).Text + ",";
                    }
                    Double dzVar1 = (__counter = (__counter + 1.0));
                    _z = (dzVar1).ToString((IFormatProvider)cul);
                }
                ((System.Windows.Forms.Control)this.__main_txtphonepattern).Text = ((System.Windows.Forms.Control)this.__main_txtphonepattern).Text.Replace(" ", "");
                String tmpVar5 = ((String[])this.var__main_inifile)[5];
                _y4 = tmpVar5;
                if (LCompareEqual(_y4 == null ? "" : _y4, "1"))
                {
                    this.__main_chksmsaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar6 = ((String[])this.var__main_inifile)[6];
                _y3 = tmpVar6;
                if (LCompareEqual(_y3 == null ? "" : _y3, "1"))
                {
                    this.__main_chksmsprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar7 = ((String[])this.var__main_inifile)[7];
                _x0 = tmpVar7;
                if (LCompareEqual(_x0 == null ? "" : _x0, "1"))
                {
                    this.__main_chksmsprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar8 = ((String[])this.var__main_inifile)[8];
                _z0 = tmpVar8;
                if (LCompareEqual(_z0 == null ? "" : _z0, "1"))
                {
                    this.__main_chksmsprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                // The range is set before Value, so a stored count from 1 to 99 is accepted when
                // it is assigned below.
                this.__main_numsmsrepeatpattern.Minimum = new Decimal((int)1);
                this.__main_numsmsrepeatpattern.Maximum = new Decimal((int)99);
                CEnhancedNumUpDown dzVar2 = (this.__main_numsmsrepeatpattern);
                String tmpVar9 = ((String[])this.var__main_inifile)[9];
                _v = tmpVar9;
                // A null or empty entry counts as 0. The cast to int drops any fraction, so "2.7"
                // becomes 2. Assigning Value can raise the value-changed handler, which writes the
                // same number back to slot 9.
                dzVar2.Value = new Decimal((int)(_v == null ? 0.0 : Double.Parse(((_v) == "" ? "0" : (_v)), (IFormatProvider)cul)));
                ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text = "";
                _z = "0";
                __anz0 = (this.var__main_ismsanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_ismsanzarray, (IFormatProvider)cul)) - 1.0;
                __counter0 = Double.Parse(_z, (IFormatProvider)cul);
                while (__counter0 <= __anz0)
                {
                    CEnhancedTextBox dzVar3 = (this.__main_txtsmspattern);
                    String tmpVar10 = ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text;
                    String tmpVar11 = ((String[])this.var__main_smspattern)[(int)(_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul))];
                    _y5 = tmpVar11;
                    ((System.Windows.Forms.Control)dzVar3).Text = tmpVar10 + (_y5 == null ? "" : _y5);
                    if ((_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul)) < ((this.var__main_ismsanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_ismsanzarray, (IFormatProvider)cul)) - 1.0))
                    {
                        ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text = ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text + ",";
                    }
                    Double dzVar4 = (__counter0 = (__counter0 + 1.0));
                    _z = (dzVar4).ToString((IFormatProvider)cul);
                }
                ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text = ((System.Windows.Forms.Control)this.__main_txtsmspattern).Text.Replace(" ", "");
                String tmpVar12 = ((String[])this.var__main_inifile)[11];
                _x1 = tmpVar12;
                if (LCompareEqual(_x1 == null ? "" : _x1, "1"))
                {
                    this.__main_chkemailaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar13 = ((String[])this.var__main_inifile)[12];
                _x2 = tmpVar13;
                if (LCompareEqual(_x2 == null ? "" : _x2, "1"))
                {
                    this.__main_chkemailprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar14 = ((String[])this.var__main_inifile)[13];
                _y0 = tmpVar14;
                if (LCompareEqual(_y0 == null ? "" : _y0, "1"))
                {
                    this.__main_chkemailprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                String tmpVar15 = ((String[])this.var__main_inifile)[14];
                _x0 = tmpVar15;
                if (LCompareEqual(_x0 == null ? "" : _x0, "1"))
                {
                    this.__main_chkemailprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                this.__main_numemailrepeatpattern.Minimum = new Decimal((int)1);
                this.__main_numemailrepeatpattern.Maximum = new Decimal((int)99);
                CEnhancedNumUpDown dzVar5 = (this.__main_numemailrepeatpattern);
                String tmpVar16 = ((String[])this.var__main_inifile)[15];
                _y = tmpVar16;
                dzVar5.Value = new Decimal((int)(_y == null ? 0.0 : Double.Parse(((_y) == "" ? "0" : (_y)), (IFormatProvider)cul)));
                // Allows 1 to 1000, and this range is set before slot 16 is assigned.
                this.__main_numemailtime.Minimum = new Decimal((int)1);
                this.__main_numemailtime.Maximum = new Decimal((int)1000);
                CEnhancedNumUpDown dzVar6 = (this.__main_numemailtime);
                String tmpVar17 = ((String[])this.var__main_inifile)[16];
                _temp = tmpVar17;
                dzVar6.Value = new Decimal((int)(_temp == null ? 0.0 : Double.Parse(((_temp) == "" ? "0" : (_temp)), (IFormatProvider)cul)));
                ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text = "";
                _z = "0";
                __anz = (this.var__main_iemailanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_iemailanzarray, (IFormatProvider)cul)) - 1.0;
                __counter = Double.Parse(_z, (IFormatProvider)cul);
                while (__counter <= __anz)
                {
                    CEnhancedTextBox dzVar7 = (this.__main_txtemailpattern);
                    String tmpVar18 = ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text;
                    String tmpVar19 = ((String[])this.var__main_emailpattern)[(int)(_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul))];
                    _y = tmpVar19;
                    ((System.Windows.Forms.Control)dzVar7).Text = tmpVar18 + (_y == null ? "" : _y);
                    if ((_z == "" ? (Double)0.0 : Double.Parse(_z, (IFormatProvider)cul)) < ((this.var__main_iemailanzarray == "" ? (Double)0.0 : Double.Parse(this.var__main_iemailanzarray, (IFormatProvider)cul)) - 1.0))
                    {
                        ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text = ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text + ",";
                    }
                    Double dzVar8 = (__counter = (__counter + 1.0));
                    _z = (dzVar8).ToString((IFormatProvider)cul);
                }
                ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text = ((System.Windows.Forms.Control)this.__main_txtemailpattern).Text.Replace(" ", "");
                this.__main_numvibrator.Minimum = new Decimal((int)0);
                if ((cPPC).ToLower(cul) == "true")
                {
                    // LED numbers start at 0, so the highest one is the count minus one. For
                    // example, 3 LEDs allow 0 to 2.
                    this.__main_numvibrator.Maximum = new Decimal((int)(this.__main_dzled1.GetLedsCount() - 1.0));
                }
                else
                {
                    // When not running on the device, only 0 and 1 can be chosen.
                    this.__main_numvibrator.Maximum = new Decimal((int)1);
                }
                CEnhancedNumUpDown dzVar9 = (this.__main_numvibrator);
                String tmpVar20 = ((String[])this.var__main_inifile)[0];
                _x = tmpVar20;
                // Slot 0 is assigned after the range above is set; a stored number above the
                // highest LED takes the highest one.
                dzVar9.Value = Math.Min(new Decimal((int)(_x == null ? 0.0 : Double.Parse(((_x) == "" ? "0" : (_x)), (IFormatProvider)cul))), this.__main_numvibrator.Maximum);
                CEnhancedNumUpDown dzVar10 = (this.__main_numsmssilenttimeout);
                String tmpVar21 = ((String[])this.var__main_inifile)[10];
                _y6 = tmpVar21;
                dzVar10.Value = new Decimal((int)(_y6 == null ? 0.0 : Double.Parse(((_y6) == "" ? "0" : (_y6)), (IFormatProvider)cul)));
                return "";
            }
            catch (Exception _py__e)
            {
                // One bad entry ends the fill here, so every control after that point keeps its
                // previous value. The method still returns an empty string.
                ShowError(_py__e, "__main_fillform");
                return "";
            }
        }
        
        /// <summary>
        /// Keeps slot 8 in step with the third text profile box: "1" when checked and "0"
        /// otherwise, the same test that fillform reads.
        /// </summary>
        private String __main_chksmsprofile3_click()
        {
            try
            {
                if ((this.__main_chksmsprofile3.Checked).ToString((IFormatProvider)cul).ToLower(cul) == "true")
                {
                    ((String[])this.var__main_inifile)[8] = "1";
                }
                else
                {
                    ((String[])this.var__main_inifile)[8] = "0";
                }
                return "";
            }
            catch (Exception _py__e)
            {
                ShowError(_py__e, "__main_chksmsprofile3_click");
                return "";
            }
        }
        
        private String __main_btnexit_click()
        {
            try
            {
                // The close flag is set to "1" before the form closes, so it already holds that
                // value while the close runs. Hiding sets it to "0" instead.
                this.var__main_close = "1";
                if (this.mainForm != null)
                {
                    this.mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return "";
            }
            catch (Exception _py__e)
            {
                ShowError(_py__e, "__main_btnexit_click");
                return "";
            }
        }
        
        /// <summary>
        /// Stores the chosen LED number in slot 0 as text in the program culture, the same slot and
        /// format that fillform parses.
        /// </summary>
        private String __main_numvibrator_valuechanged()
        {
            try
            {
                ((String[])this.var__main_inifile)[0] = (this.__main_numvibrator.Value).ToString((IFormatProvider)cul);
                return "";
            }
            catch (Exception _py__e)
            {
                ShowError(_py__e, "__main_numvibrator_valuechanged");
                return "";
            }
        }
        
        private String __main_mnuhide_click()
        {
            try
            {
                // The dialog result is compared as an int string. "6" is the numeric value of
                // DialogResult.Yes. Any other answer reloads the stored options, which throws away
                // the edits made in the form.
                if (((int)MessageBox.Show("Save changes ?", "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1)).ToString((IFormatProvider)cul) == "6")
                {
                    __main_iniwrite();
                }
                else
                {
                    __main_iniread();
                }
                // This runs whether the user saved or discarded.
                __main_mnuabout_click();
                this.var__main_close = "0";
                // The main form is closed only on the device. Elsewhere it stays open after
                // hiding.
                if (cPPC.ToLower(cul) == "true")
                {
                    this.__main_frmhaupt.close();
                }
                return "";
            }
            catch (Exception _py__e)
            {
                ShowError(_py__e, "__main_mnuhide_click");
                return "";
            }
        }
        
        /// <summary>
        /// Stores the text repeat count in slot 9. The range set in fillform keeps it between 1 and
        /// 99.
        /// </summary>
        private String __main_numsmsrepeatpattern_valuechanged()
        {
            try
            {
                ((String[])this.var__main_inifile)[9] = (this.__main_numsmsrepeatpattern.Value).ToString((IFormatProvider)cul);
                return "";
            }
            catch (Exception _py__e)
            {
                ShowError(_py__e, "__main_numsmsrepeatpattern_valuechanged");
                return "";
            }
        }
    }
}
