/*
 * Loads a string array of stored options, var__main_inifile, into the form's check boxes, number
 * spinners and pattern text boxes, and writes single slots of that array back as the user changes
 * controls. The fill method reads fixed slots: slot 0 is the vibrator number, slots 1-4 are phone,
 * 5-10 are SMS, 11-16 are e-mail. Check boxes map to "1" or "0" text in both directions, and
 * spinners store their value as text in culture cul. Three pattern arrays are joined into
 * comma-separated text boxes, with the entry count taken from a separate count string. Every
 * method here catches any exception, reports it through ShowError with its own name and returns an
 * empty string.
 */
namespace Dbasic
{
    using System;
    using System.Windows.Forms;
    
    public partial class b4p
    {
        /// <summary>
        /// Fills the controls top to bottom in one try block, so an exception at any step skips
        /// every control after it. Each spinner gets its Minimum and Maximum before its Value,
        /// because a NumericUpDown throws when Value falls outside the current range.
        /// </summary>
        private String __main_fillform()
        {
            String _i = "";
            String _value = "";
            Double _last;
            Double _counter;
            try
            {
                // Slot 4 drives the phone active box; a null slot is compared as an empty string,
                // so only a slot that LCompareEqual matches to "1" checks it.
                if (LCompareEqual(((String[])this.var__main_inifile)[4] ?? "", "1"))
                {
                    this.__main_chkphoneaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                // Slots 1 to 3 feed the three phone profile boxes in order, using the same "1"
                // rule.
                if (LCompareEqual(((String[])this.var__main_inifile)[1] ?? "", "1"))
                {
                    this.__main_chkphoneprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[2] ?? "", "1"))
                {
                    this.__main_chkphoneprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[3] ?? "", "1"))
                {
                    this.__main_chkphoneprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkphoneprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                // The box is cleared first because the loop below only appends to it.
                this.__main_txtphonepattern.Text = "";
                _i = "0";
                // Taking _last as count minus one makes the loop visit indices 0 through count-1.
                // For example, a count of "3" gives _last 2 and indices 0, 1, 2. An empty count
                // gives -1, so the loop does not run and the box stays empty.
                _last = (this.var__main_iphoneanzarray == "" ? 0.0 : Double.Parse(this.var__main_iphoneanzarray, cul)) - 1.0;
                _counter = Double.Parse(_i, cul);
                while (_counter <= _last)
                {
                    // The index is parsed back from the text counter _i, which is kept in step
                    // with _counter. The pattern array must hold at least count entries, or this
                    // read throws.
                    this.__main_txtphonepattern.Text = this.__main_txtphonepattern.Text + (((String[])this.var__main_phonepattern)[(int)(_i == "" ? 0.0 : Double.Parse(_i, cul))] ?? "");
                    // A comma is added after every entry except the one at count-1, so entries a,
                    // b, c join as "a,b,c" with no trailing comma. A null entry adds nothing but
                    // still gets its comma.
                    if ((_i == "" ? 0.0 : Double.Parse(_i, cul)) < ((this.var__main_iphoneanzarray == "" ? 0.0 : Double.Parse(this.var__main_iphoneanzarray, cul)) - 1.0))
                    {
                        this.__main_txtphonepattern.Text = this.__main_txtphonepattern.Text + ",";
                    }
                    _counter = _counter + 1.0;
                    _i = _counter.ToString(cul);
                }
                // Spaces are stripped from the whole joined text, including spaces inside entries.
                this.__main_txtphonepattern.Text = this.__main_txtphonepattern.Text.Replace(" ", "");
                // The SMS block mirrors the phone block: slot 5 is the active flag and slots 6 to
                // 8 are the profile boxes.
                if (LCompareEqual(((String[])this.var__main_inifile)[5] ?? "", "1"))
                {
                    this.__main_chksmsaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[6] ?? "", "1"))
                {
                    this.__main_chksmsprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[7] ?? "", "1"))
                {
                    this.__main_chksmsprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[8] ?? "", "1"))
                {
                    this.__main_chksmsprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chksmsprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                this.__main_numsmsrepeatpattern.Minimum = 1;
                this.__main_numsmsrepeatpattern.Maximum = 99;
                _value = ((String[])this.var__main_inifile)[9];
                // A null or empty slot 9 becomes 0, and the int cast drops any fraction, so "2.7"
                // gives 2. A result outside 1..99, including that 0, makes the Value assignment
                // throw, and the catch then leaves the later controls unfilled.
                this.__main_numsmsrepeatpattern.Value = new Decimal((int)(_value == null ? 0.0 : Double.Parse(_value == "" ? "0" : _value, cul)));
                this.__main_txtsmspattern.Text = "";
                _i = "0";
                // Same join as the phone pattern, driven by the SMS count string and SMS pattern
                // array.
                _last = (this.var__main_ismsanzarray == "" ? 0.0 : Double.Parse(this.var__main_ismsanzarray, cul)) - 1.0;
                _counter = Double.Parse(_i, cul);
                while (_counter <= _last)
                {
                    this.__main_txtsmspattern.Text = this.__main_txtsmspattern.Text + (((String[])this.var__main_smspattern)[(int)(_i == "" ? 0.0 : Double.Parse(_i, cul))] ?? "");
                    if ((_i == "" ? 0.0 : Double.Parse(_i, cul)) < ((this.var__main_ismsanzarray == "" ? 0.0 : Double.Parse(this.var__main_ismsanzarray, cul)) - 1.0))
                    {
                        this.__main_txtsmspattern.Text = this.__main_txtsmspattern.Text + ",";
                    }
                    _counter = _counter + 1.0;
                    _i = _counter.ToString(cul);
                }
                this.__main_txtsmspattern.Text = this.__main_txtsmspattern.Text.Replace(" ", "");
                // Slot 11 is the e-mail active flag and slots 12 to 14 are the e-mail profile
                // boxes.
                if (LCompareEqual(((String[])this.var__main_inifile)[11] ?? "", "1"))
                {
                    this.__main_chkemailaktiv.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailaktiv.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[12] ?? "", "1"))
                {
                    this.__main_chkemailprofile1.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile1.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[13] ?? "", "1"))
                {
                    this.__main_chkemailprofile2.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile2.Checked = bool.Parse("false".ToLower(cul));
                }
                if (LCompareEqual(((String[])this.var__main_inifile)[14] ?? "", "1"))
                {
                    this.__main_chkemailprofile3.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    this.__main_chkemailprofile3.Checked = bool.Parse("false".ToLower(cul));
                }
                this.__main_numemailrepeatpattern.Minimum = 1;
                this.__main_numemailrepeatpattern.Maximum = 99;
                _value = ((String[])this.var__main_inifile)[15];
                // Slot 15 is parsed like slot 9 into the 1..99 range.
                this.__main_numemailrepeatpattern.Value = new Decimal((int)(_value == null ? 0.0 : Double.Parse(_value == "" ? "0" : _value, cul)));
                this.__main_numemailtime.Minimum = 1;
                this.__main_numemailtime.Maximum = 1000;
                _value = ((String[])this.var__main_inifile)[16];
                // Slot 16 is parsed the same way, but the spinner accepts 1..1000.
                this.__main_numemailtime.Value = new Decimal((int)(_value == null ? 0.0 : Double.Parse(_value == "" ? "0" : _value, cul)));
                this.__main_txtemailpattern.Text = "";
                _i = "0";
                // Same join as the phone pattern, driven by the e-mail count string and e-mail
                // pattern array.
                _last = (this.var__main_iemailanzarray == "" ? 0.0 : Double.Parse(this.var__main_iemailanzarray, cul)) - 1.0;
                _counter = Double.Parse(_i, cul);
                while (_counter <= _last)
                {
                    this.__main_txtemailpattern.Text = this.__main_txtemailpattern.Text + (((String[])this.var__main_emailpattern)[(int)(_i == "" ? 0.0 : Double.Parse(_i, cul))] ?? "");
                    if ((_i == "" ? 0.0 : Double.Parse(_i, cul)) < ((this.var__main_iemailanzarray == "" ? 0.0 : Double.Parse(this.var__main_iemailanzarray, cul)) - 1.0))
                    {
                        this.__main_txtemailpattern.Text = this.__main_txtemailpattern.Text + ",";
                    }
                    _counter = _counter + 1.0;
                    _i = _counter.ToString(cul);
                }
                this.__main_txtemailpattern.Text = this.__main_txtemailpattern.Text.Replace(" ", "");
                this.__main_numvibrator.Minimum = 0;
                // When cPPC is "true", the top value is the LED count from __main_dzled1 minus
                // one, so 3 LEDs allow 0..2. Otherwise the range is 0..1.
                if (cPPC.ToLower(cul) == "true")
                {
                    this.__main_numvibrator.Maximum = new Decimal((int)(this.__main_dzled1.GetLedsCount() - 1.0));
                }
                else
                {
                    this.__main_numvibrator.Maximum = 1;
                }
                _value = ((String[])this.var__main_inifile)[0];
                // Slot 0 is assigned after the range above is set; a stored number above the
                // highest LED takes the highest one.
                this.__main_numvibrator.Value = Math.Min(new Decimal((int)(_value == null ? 0.0 : Double.Parse(_value == "" ? "0" : _value, cul))), this.__main_numvibrator.Maximum);
                _value = ((String[])this.var__main_inifile)[10];
                // Slot 10 fills the silent timeout spinner with the same null/empty-to-0 parsing.
                // This method does not set a range for that spinner, so whatever range it already
                // has decides whether the value is accepted.
                this.__main_numsmssilenttimeout.Value = new Decimal((int)(_value == null ? 0.0 : Double.Parse(_value == "" ? "0" : _value, cul)));
                // Success and failure both return an empty string, so callers cannot tell them
                // apart from the result.
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_fillform");
                return "";
            }
        }
        
        /// <summary>
        /// Writes the SMS profile 3 box back into slot 8 as "1" or "0", the same encoding the fill
        /// method reads. Checked.ToString gives "True" or "False", which is lowered before
        /// comparing.
        /// </summary>
        private String __main_chksmsprofile3_click()
        {
            try
            {
                if (this.__main_chksmsprofile3.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    ((String[])this.var__main_inifile)[8] = "1";
                }
                else
                {
                    ((String[])this.var__main_inifile)[8] = "0";
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_chksmsprofile3_click");
                return "";
            }
        }
        
        /// <summary>
        /// Sets the close flag to "1" before closing. The hide menu sets the same flag to "0". When
        /// mainForm is null, CloseProgram is called instead of closing a form.
        /// </summary>
        private String __main_btnexit_click()
        {
            try
            {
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
            catch (Exception ex)
            {
                ShowError(ex, "__main_btnexit_click");
                return "";
            }
        }
        
        /// <summary>
        /// Stores the vibrator spinner value as text in slot 0, formatted with cul so the fill
        /// method can parse it back with the same culture.
        /// </summary>
        private String __main_numvibrator_valuechanged()
        {
            try
            {
                ((String[])this.var__main_inifile)[0] = this.__main_numvibrator.Value.ToString(cul);
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_numvibrator_valuechanged");
                return "";
            }
        }
        
        /// <summary>
        /// Asks whether to save. Yes writes the options out through __main_iniwrite, and any other
        /// answer rereads them through __main_iniread. After either path it runs the about handler,
        /// sets the close flag to "0", and closes __main_frmhaupt only when cPPC is "true".
        /// </summary>
        private String __main_mnuhide_click()
        {
            try
            {
                // Any answer but Yes reloads the stored options, which throws away the edits made
                // in the form.
                if (MessageBox.Show("Save changes ?", "VibroCFG", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    __main_iniwrite();
                }
                else
                {
                    __main_iniread();
                }
                __main_mnuabout_click();
                this.var__main_close = "0";
                if (cPPC.ToLower(cul) == "true")
                {
                    this.__main_frmhaupt.close();
                }
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_mnuhide_click");
                return "";
            }
        }
        
        /// <summary>
        /// Stores the SMS repeat spinner value as text in slot 9, the slot the fill method reads
        /// into this spinner.
        /// </summary>
        private String __main_numsmsrepeatpattern_valuechanged()
        {
            try
            {
                ((String[])this.var__main_inifile)[9] = this.__main_numsmsrepeatpattern.Value.ToString(cul);
                return "";
            }
            catch (Exception ex)
            {
                ShowError(ex, "__main_numsmsrepeatpattern_valuechanged");
                return "";
            }
        }
    }
}
