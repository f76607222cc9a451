/*
 * Builds the program's whole user interface in one pass and registers its event and helper
 * routines by name. It first fills htSubs with string keys mapped to parameterless del0 delegates.
 * It then creates the main form and five full-size panels: email, SMS, start, advanced and phone.
 * The panels hold labels, pattern boxes, number spinners, check boxes and test buttons, and a menu
 * tree is hung under the form last. Each created object gets a name string, is attached to its
 * parent (menus through AddToObject) and is stored in htControls under that same string. The two
 * tables are therefore the shared lookup that ties names to routines and to controls.
 */
using Dbasic.EnhancedControls;
using Microsoft.WindowsCE.Forms;
using Dbasic;
namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Builds everything in parent-before-child order and leaves its results in the fields it assigns.
/// The form exists before any panel is added to it, each panel exists before its own controls, and
/// the top menu is registered before the items that name it. It takes no input and returns nothing.
/// </summary>
private void initialize()
{
// Most keys join the module prefix, a control name and an event name with underscores, and each
// maps to a del0 wrapper around the method of the same name. All 50 keys in this block are
// distinct, so each name leads to exactly one method.
htSubs.Add("__main_numsmsrepeatpattern_valuechanged", new del0(__main_numsmsrepeatpattern_valuechanged));
htSubs.Add("__main_mnuhide_click", new del0(__main_mnuhide_click));
htSubs.Add("__main_numvibrator_valuechanged", new del0(__main_numvibrator_valuechanged));
htSubs.Add("__main_btnexit_click", new del0(__main_btnexit_click));
htSubs.Add("__main_chksmsprofile3_click", new del0(__main_chksmsprofile3_click));
// Not every key belongs to a control event. This entry, the ini read and write routines, the four
// threadcode routines and the app start routine use a bare routine name, so the table also serves
// as a name index for plain subroutines.
htSubs.Add("__main_fillform", new del0(__main_fillform));
htSubs.Add("__main_mnusms_click", new del0(__main_mnusms_click));
htSubs.Add("__main_smsfreigabe", new del0(__main_smsfreigabe));
htSubs.Add("__main_evtformactivated_newevent", new del0(__main_evtformactivated_newevent));
htSubs.Add("__main_regueberwachungphone", new del0(__main_regueberwachungphone));
htSubs.Add("__main_frmhaupt_close", new del0(__main_frmhaupt_close));
htSubs.Add("__main_phonevibrieren", new del0(__main_phonevibrieren));
htSubs.Add("__main_startfenstertimer_tick", new del0(__main_startfenstertimer_tick));
htSubs.Add("__main_chksmsaktiv_click", new del0(__main_chksmsaktiv_click));
htSubs.Add("__main_sysstatephone_statechanged", new del0(__main_sysstatephone_statechanged));
// The three pattern text boxes appear here only with a lostfocus key. The spinners appear only
// with valuechanged, and the check boxes, test buttons and menu items only with click.
htSubs.Add("__main_txtsmspattern_lostfocus", new del0(__main_txtsmspattern_lostfocus));
htSubs.Add("__main_chkphoneprofile1_click", new del0(__main_chkphoneprofile1_click));
htSubs.Add("__main_chksmsprofile1_click", new del0(__main_chksmsprofile1_click));
htSubs.Add("__main_chkphoneaktiv_click", new del0(__main_chkphoneaktiv_click));
htSubs.Add("__main_txtemailpattern_lostfocus", new del0(__main_txtemailpattern_lostfocus));
htSubs.Add("__main_numsmssilenttimeout_valuechanged", new del0(__main_numsmssilenttimeout_valuechanged));
htSubs.Add("__main_chkemailaktiv_click", new del0(__main_chkemailaktiv_click));
htSubs.Add("__main_chkemailprofile3_click", new del0(__main_chkemailprofile3_click));
htSubs.Add("__main_numemailrepeatpattern_valuechanged", new del0(__main_numemailrepeatpattern_valuechanged));
htSubs.Add("__main_chkemailprofile2_click", new del0(__main_chkemailprofile2_click));
htSubs.Add("__main_emailfreigabe", new del0(__main_emailfreigabe));
htSubs.Add("__main_iniwrite", new del0(__main_iniwrite));
htSubs.Add("__main_txtphonepattern_lostfocus", new del0(__main_txtphonepattern_lostfocus));
htSubs.Add("__main_btnsmstest_click", new del0(__main_btnsmstest_click));
htSubs.Add("__main_mnuabout_click", new del0(__main_mnuabout_click));
// The threadcode entries are added in the order 1, 3, 2 and then 4 further down. Lookup is by key,
// so the order of these Add calls does not change which delegate a name finds.
htSubs.Add("__main_threadcode1", new del0(__main_threadcode1));
htSubs.Add("__main_threadcode3", new del0(__main_threadcode3));
htSubs.Add("__main_threadcode2", new del0(__main_threadcode2));
htSubs.Add("__main_mnuexit_click", new del0(__main_mnuexit_click));
htSubs.Add("__main_threadcode4", new del0(__main_threadcode4));
htSubs.Add("__main_intercept_messagereceived", new del0(__main_intercept_messagereceived));
htSubs.Add("__main_numemailtime_valuechanged", new del0(__main_numemailtime_valuechanged));
htSubs.Add("__main_btnphonetest_click", new del0(__main_btnphonetest_click));
htSubs.Add("__main_chksmsprofile2_click", new del0(__main_chksmsprofile2_click));
htSubs.Add("__main_phonefreigabe", new del0(__main_phonefreigabe));
htSubs.Add("__main_iniread", new del0(__main_iniread));
htSubs.Add("__main_mnuemail_click", new del0(__main_mnuemail_click));
htSubs.Add("__main_mnuphone_click", new del0(__main_mnuphone_click));
htSubs.Add("__main_app_start", new del0(__main_app_start));
htSubs.Add("__main_chkphoneprofile3_click", new del0(__main_chkphoneprofile3_click));
htSubs.Add("__main_sysstateemail_statechanged", new del0(__main_sysstateemail_statechanged));
htSubs.Add("__main_mnuadvance_click", new del0(__main_mnuadvance_click));
htSubs.Add("__main_chkphoneprofile2_click", new del0(__main_chkphoneprofile2_click));
htSubs.Add("__main_btnemailtest_click", new del0(__main_btnemailtest_click));
htSubs.Add("__main_chkemailprofile1_click", new del0(__main_chkemailprofile1_click));
// The form is created first because every panel and the top menu attach to it. Like every control
// below, it receives this, the b4p instance that also owns htSubs and htControls.
__main_frmhaupt = new CEnhancedForm(this);
// The name field holds the same string used as the htControls key a few lines below. Every control
// in this method follows that rule, so the field and the key must be changed together.
__main_frmhaupt.name = "__main_frmhaupt";
__main_frmhaupt.Text = "frmHaupt";
// 0xFFFFFFFFUL is a ulong above int.MaxValue, and the unchecked cast keeps its 32 bits and yields
// -1. FromArgb reads that as alpha, red, green and blue all at 255. Without unchecked, this
// constant conversion would not compile.
__main_frmhaupt.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
// Paints the form's graphics surface with the background colour over the full Width by Height
// rectangle from 0,0. It must come after the BackColor assignment, because the brush is built from
// the value read at this point.
__main_frmhaupt.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_frmhaupt.BackColor), 0, 0, __main_frmhaupt.Width, __main_frmhaupt.Height);
// AddEvents is called on the form and on every panel, spinner, check box, text box, button and
// menu, but on no label. Labels therefore get nothing attached through it.
__main_frmhaupt.AddEvents();
htControls.Add("__main_frmhaupt", __main_frmhaupt);
// All five panels use the same rectangle: Left 0, Top 0, 240 wide and 270 high. All of them start
// Visible, so they lie exactly on top of one another inside the form. Which one the user sees
// depends on their stacking order and on later changes to Visible.
__main_panemail = new CEnhancedPanel(this);
__main_panemail.name = "__main_panemail";
__main_panemail.Left = 0;
__main_panemail.Top = 0;
__main_panemail.Width = 240;
__main_panemail.Height = 270;
__main_panemail.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_panemail.Enabled = true;
__main_panemail.Visible = true;
__main_panemail.AddEvents();
__main_frmhaupt.Controls.Add(__main_panemail);
// Panels are registered in htControls like any other control, so the same name string reaches a
// whole page as well as a single field on it.
htControls.Add("__main_panemail", __main_panemail);
__main_lblemailtext06 = new CEnhancedLabel(this);
__main_lblemailtext06.name = "__main_lblemailtext06";
// Starts at x 195, exactly where the time spinner ends: that spinner sits at Left 120 with Width
// 75, and 120 plus 75 is 195. Moving or widening the spinner means moving this unit label too.
__main_lblemailtext06.Left = 195;
__main_lblemailtext06.Top = 120;
__main_lblemailtext06.Width = 35;
__main_lblemailtext06.Height = 20;
__main_lblemailtext06.Text = "sec";
__main_lblemailtext06.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
// The foreground value 0xFF000000UL passes through the same unchecked cast, becoming -16777216,
// which FromArgb reads as alpha 255 with red, green and blue at 0.
__main_lblemailtext06.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext06.Enabled = true;
__main_lblemailtext06.Visible = true;
__main_lblemailtext06.Transparent = false;
// Builds a new Font from the label's current family name and style, changing only the size to 9
// points. Every text control here uses this pattern, with 10 for the panel headings and 14 for the
// start title.
__main_lblemailtext06.Font = new System.Drawing.Font(__main_lblemailtext06.Font.Name, 9, __main_lblemailtext06.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext06);
htControls.Add("__main_lblemailtext06", __main_lblemailtext06);
__main_lblemailtext05 = new CEnhancedLabel(this);
__main_lblemailtext05.name = "__main_lblemailtext05";
__main_lblemailtext05.Left = 10;
__main_lblemailtext05.Top = 110;
__main_lblemailtext05.Width = 105;
__main_lblemailtext05.Height = 30;
// At 30 high and 105 wide, this caption is taller than the 20-high single-line labels around it.
// It spans y 110 to 140, which covers the spinner's Top of 115 beside it.
__main_lblemailtext05.Text = "Fading out time after notification :";
__main_lblemailtext05.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblemailtext05.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext05.Enabled = true;
__main_lblemailtext05.Visible = true;
__main_lblemailtext05.Transparent = false;
__main_lblemailtext05.Font = new System.Drawing.Font(__main_lblemailtext05.Font.Name, 9, __main_lblemailtext05.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext05);
htControls.Add("__main_lblemailtext05", __main_lblemailtext05);
__main_numemailtime = new CEnhancedNumUpDown(this);
__main_numemailtime.name = "__main_numemailtime";
__main_numemailtime.Left = 120;
__main_numemailtime.Top = 115;
__main_numemailtime.Width = 75;
// The upper bound of 1000 is set before the starting value of 30, the same order every spinner in
// this method keeps.
__main_numemailtime.Maximum = 1000;
__main_numemailtime.Value = 30;
__main_numemailtime.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_numemailtime.Enabled = true;
__main_numemailtime.Visible = true;
__main_numemailtime.AddEvents();
__main_panemail.Controls.Add(__main_numemailtime);
htControls.Add("__main_numemailtime", __main_numemailtime);
// Every check box in this method is created with Checked false, the three Aktiv boxes and all nine
// profile boxes included. Right after this method they all show unchecked.
__main_chkemailaktiv = new CEnhancedCheckBox(this);
__main_chkemailaktiv.name = "__main_chkemailaktiv";
__main_chkemailaktiv.Left = 10;
__main_chkemailaktiv.Top = 5;
__main_chkemailaktiv.Width = 60;
__main_chkemailaktiv.Height = 20;
__main_chkemailaktiv.Text = "Aktiv";
__main_chkemailaktiv.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkemailaktiv.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkemailaktiv.Enabled = true;
__main_chkemailaktiv.Visible = true;
__main_chkemailaktiv.Checked = false;
__main_chkemailaktiv.Font = new System.Drawing.Font(__main_chkemailaktiv.Font.Name, 9, __main_chkemailaktiv.Font.Style);
__main_chkemailaktiv.AddEvents();
__main_panemail.Controls.Add(__main_chkemailaktiv);
htControls.Add("__main_chkemailaktiv", __main_chkemailaktiv);
__main_lblemailtext02 = new CEnhancedLabel(this);
__main_lblemailtext02.name = "__main_lblemailtext02";
__main_lblemailtext02.Left = 10;
__main_lblemailtext02.Top = 35;
__main_lblemailtext02.Width = 55;
__main_lblemailtext02.Height = 20;
__main_lblemailtext02.Text = "Pattern :";
__main_lblemailtext02.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblemailtext02.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext02.Enabled = true;
__main_lblemailtext02.Visible = true;
// Transparent is set per label. In this panel the Pattern and Profile captions use true, while the
// heading, unit, repeat and fading-time labels use false.
__main_lblemailtext02.Transparent = true;
__main_lblemailtext02.Font = new System.Drawing.Font(__main_lblemailtext02.Font.Name, 9, __main_lblemailtext02.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext02);
htControls.Add("__main_lblemailtext02", __main_lblemailtext02);
// The pattern box starts empty, is single-line and is 22 high. With Left 10 and Width 155 it ends
// at x 165, leaving a 5-pixel gap before the Test button at x 170.
__main_txtemailpattern = new CEnhancedTextBox(this);
__main_txtemailpattern.name = "__main_txtemailpattern";
__main_txtemailpattern.Left = 10;
__main_txtemailpattern.Top = 55;
__main_txtemailpattern.Width = 155;
__main_txtemailpattern.Text = "";
__main_txtemailpattern.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_txtemailpattern.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_txtemailpattern.Enabled = true;
__main_txtemailpattern.Visible = true;
__main_txtemailpattern.Height = 22;
__main_txtemailpattern.Font = new System.Drawing.Font(__main_txtemailpattern.Font.Name, 9, __main_txtemailpattern.Font.Style);
__main_txtemailpattern.multiline = false;
__main_txtemailpattern.AddEvents();
__main_panemail.Controls.Add(__main_txtemailpattern);
htControls.Add("__main_txtemailpattern", __main_txtemailpattern);
// From Top 40 with Height 40, the button spans y 40 to 80. That places it beside both the Pattern
// caption at Top 35 and the text box at Top 55.
__main_btnemailtest = new CEnhancedButton(this);
__main_btnemailtest.name = "__main_btnemailtest";
__main_btnemailtest.Left = 170;
__main_btnemailtest.Top = 40;
__main_btnemailtest.Width = 60;
__main_btnemailtest.Height = 40;
__main_btnemailtest.Text = "Test";
// Buttons use their own ARGB value here, unlike the panels, labels and check boxes, which share
// the white background.
__main_btnemailtest.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFD4D0C8UL)));
__main_btnemailtest.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_btnemailtest.Enabled = true;
__main_btnemailtest.Visible = true;
__main_btnemailtest.Font = new System.Drawing.Font(__main_btnemailtest.Font.Name, 9, __main_btnemailtest.Font.Style);
__main_btnemailtest.AddEvents();
__main_panemail.Controls.Add(__main_btnemailtest);
htControls.Add("__main_btnemailtest", __main_btnemailtest);
__main_lblemailtext01 = new CEnhancedLabel(this);
__main_lblemailtext01.name = "__main_lblemailtext01";
__main_lblemailtext01.Left = 95;
__main_lblemailtext01.Top = 5;
__main_lblemailtext01.Width = 45;
__main_lblemailtext01.Height = 20;
__main_lblemailtext01.Text = "EMail";
__main_lblemailtext01.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblemailtext01.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext01.Enabled = true;
__main_lblemailtext01.Visible = true;
__main_lblemailtext01.Transparent = false;
// Panel headings use 10 points against 9 for the other captions, and keep the family and style of
// the label's starting font.
__main_lblemailtext01.Font = new System.Drawing.Font(__main_lblemailtext01.Font.Name, 10, __main_lblemailtext01.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext01);
htControls.Add("__main_lblemailtext01", __main_lblemailtext01);
__main_lblemailtext04 = new CEnhancedLabel(this);
__main_lblemailtext04.name = "__main_lblemailtext04";
__main_lblemailtext04.Left = 40;
// The caption runs from x 40 to 90. The three profile check boxes start at x 130, stacked at Top
// 170, 190 and 210, and each is 20 high, so they touch without overlapping.
__main_lblemailtext04.Top = 170;
__main_lblemailtext04.Width = 50;
__main_lblemailtext04.Height = 25;
__main_lblemailtext04.Text = "Profile :";
__main_lblemailtext04.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblemailtext04.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext04.Enabled = true;
__main_lblemailtext04.Visible = true;
__main_lblemailtext04.Transparent = true;
__main_lblemailtext04.Font = new System.Drawing.Font(__main_lblemailtext04.Font.Name, 9, __main_lblemailtext04.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext04);
htControls.Add("__main_lblemailtext04", __main_lblemailtext04);
// The three profile boxes are separate check boxes. Nothing set here makes them exclusive, so any
// combination, including none or all three, can be checked.
__main_chkemailprofile1 = new CEnhancedCheckBox(this);
__main_chkemailprofile1.name = "__main_chkemailprofile1";
__main_chkemailprofile1.Left = 130;
__main_chkemailprofile1.Top = 170;
__main_chkemailprofile1.Width = 85;
__main_chkemailprofile1.Height = 20;
__main_chkemailprofile1.Text = "NORMAL";
__main_chkemailprofile1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkemailprofile1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkemailprofile1.Enabled = true;
__main_chkemailprofile1.Visible = true;
__main_chkemailprofile1.Checked = false;
__main_chkemailprofile1.Font = new System.Drawing.Font(__main_chkemailprofile1.Font.Name, 9, __main_chkemailprofile1.Font.Style);
__main_chkemailprofile1.AddEvents();
__main_panemail.Controls.Add(__main_chkemailprofile1);
htControls.Add("__main_chkemailprofile1", __main_chkemailprofile1);
__main_chkemailprofile2 = new CEnhancedCheckBox(this);
__main_chkemailprofile2.name = "__main_chkemailprofile2";
__main_chkemailprofile2.Left = 130;
__main_chkemailprofile2.Top = 190;
__main_chkemailprofile2.Width = 85;
__main_chkemailprofile2.Height = 20;
__main_chkemailprofile2.Text = "SILENT";
__main_chkemailprofile2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkemailprofile2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkemailprofile2.Enabled = true;
__main_chkemailprofile2.Visible = true;
__main_chkemailprofile2.Checked = false;
__main_chkemailprofile2.Font = new System.Drawing.Font(__main_chkemailprofile2.Font.Name, 9, __main_chkemailprofile2.Font.Style);
__main_chkemailprofile2.AddEvents();
__main_panemail.Controls.Add(__main_chkemailprofile2);
htControls.Add("__main_chkemailprofile2", __main_chkemailprofile2);
__main_chkemailprofile3 = new CEnhancedCheckBox(this);
__main_chkemailprofile3.name = "__main_chkemailprofile3";
__main_chkemailprofile3.Left = 130;
__main_chkemailprofile3.Top = 210;
__main_chkemailprofile3.Width = 90;
__main_chkemailprofile3.Height = 20;
__main_chkemailprofile3.Text = "VIBRATION";
__main_chkemailprofile3.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkemailprofile3.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkemailprofile3.Enabled = true;
__main_chkemailprofile3.Visible = true;
__main_chkemailprofile3.Checked = false;
__main_chkemailprofile3.Font = new System.Drawing.Font(__main_chkemailprofile3.Font.Name, 9, __main_chkemailprofile3.Font.Style);
__main_chkemailprofile3.AddEvents();
__main_panemail.Controls.Add(__main_chkemailprofile3);
htControls.Add("__main_chkemailprofile3", __main_chkemailprofile3);
// This repeat spinner has an upper bound of 10 and starts at 1. At Left 120 and Width 45 it ends
// at x 165, the same right edge as the pattern box above. Its Top of 80 sits 5 pixels above its
// caption's Top of 85.
__main_numemailrepeatpattern = new CEnhancedNumUpDown(this);
__main_numemailrepeatpattern.name = "__main_numemailrepeatpattern";
__main_numemailrepeatpattern.Left = 120;
__main_numemailrepeatpattern.Top = 80;
__main_numemailrepeatpattern.Width = 45;
__main_numemailrepeatpattern.Maximum = 10;
__main_numemailrepeatpattern.Value = 1;
__main_numemailrepeatpattern.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_numemailrepeatpattern.Enabled = true;
__main_numemailrepeatpattern.Visible = true;
__main_numemailrepeatpattern.AddEvents();
__main_panemail.Controls.Add(__main_numemailrepeatpattern);
htControls.Add("__main_numemailrepeatpattern", __main_numemailrepeatpattern);
__main_lblemailtext03 = new CEnhancedLabel(this);
__main_lblemailtext03.name = "__main_lblemailtext03";
__main_lblemailtext03.Left = 10;
__main_lblemailtext03.Top = 85;
__main_lblemailtext03.Width = 95;
__main_lblemailtext03.Height = 20;
__main_lblemailtext03.Text = "Pattern Repeat :";
__main_lblemailtext03.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblemailtext03.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblemailtext03.Enabled = true;
__main_lblemailtext03.Visible = true;
__main_lblemailtext03.Transparent = false;
__main_lblemailtext03.Font = new System.Drawing.Font(__main_lblemailtext03.Font.Name, 9, __main_lblemailtext03.Font.Style);
__main_panemail.Controls.Add(__main_lblemailtext03);
htControls.Add("__main_lblemailtext03", __main_lblemailtext03);
// The SMS panel reuses the coordinates, sizes and starting values of the matching email controls
// but has no fading-time spinner or unit label. A layout change to a control shared by the email,
// SMS and phone panels has to be copied to the others to keep them matching.
__main_pansms = new CEnhancedPanel(this);
__main_pansms.name = "__main_pansms";
__main_pansms.Left = 0;
__main_pansms.Top = 0;
__main_pansms.Width = 240;
__main_pansms.Height = 270;
__main_pansms.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_pansms.Enabled = true;
__main_pansms.Visible = true;
__main_pansms.AddEvents();
__main_frmhaupt.Controls.Add(__main_pansms);
htControls.Add("__main_pansms", __main_pansms);
// Controls in this panel are created in a different order than in the email panel. That order only
// sets the order they enter the panel's Controls; their placement comes from the explicit Left and
// Top values.
__main_lblsmstext02 = new CEnhancedLabel(this);
__main_lblsmstext02.name = "__main_lblsmstext02";
__main_lblsmstext02.Left = 10;
__main_lblsmstext02.Top = 85;
__main_lblsmstext02.Width = 95;
__main_lblsmstext02.Height = 20;
__main_lblsmstext02.Text = "Pattern Repeat :";
__main_lblsmstext02.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblsmstext02.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblsmstext02.Enabled = true;
__main_lblsmstext02.Visible = true;
__main_lblsmstext02.Transparent = false;
__main_lblsmstext02.Font = new System.Drawing.Font(__main_lblsmstext02.Font.Name, 9, __main_lblsmstext02.Font.Style);
__main_pansms.Controls.Add(__main_lblsmstext02);
htControls.Add("__main_lblsmstext02", __main_lblsmstext02);
// Same bounds as the email repeat spinner: Maximum 10 is assigned before Value 1.
__main_numsmsrepeatpattern = new CEnhancedNumUpDown(this);
__main_numsmsrepeatpattern.name = "__main_numsmsrepeatpattern";
__main_numsmsrepeatpattern.Left = 120;
__main_numsmsrepeatpattern.Top = 80;
__main_numsmsrepeatpattern.Width = 45;
__main_numsmsrepeatpattern.Maximum = 10;
__main_numsmsrepeatpattern.Value = 1;
__main_numsmsrepeatpattern.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_numsmsrepeatpattern.Enabled = true;
__main_numsmsrepeatpattern.Visible = true;
__main_numsmsrepeatpattern.AddEvents();
__main_pansms.Controls.Add(__main_numsmsrepeatpattern);
htControls.Add("__main_numsmsrepeatpattern", __main_numsmsrepeatpattern);
__main_chksmsprofile3 = new CEnhancedCheckBox(this);
__main_chksmsprofile3.name = "__main_chksmsprofile3";
__main_chksmsprofile3.Left = 130;
__main_chksmsprofile3.Top = 210;
__main_chksmsprofile3.Width = 90;
__main_chksmsprofile3.Height = 20;
__main_chksmsprofile3.Text = "VIBRATION";
__main_chksmsprofile3.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chksmsprofile3.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chksmsprofile3.Enabled = true;
__main_chksmsprofile3.Visible = true;
__main_chksmsprofile3.Checked = false;
__main_chksmsprofile3.Font = new System.Drawing.Font(__main_chksmsprofile3.Font.Name, 9, __main_chksmsprofile3.Font.Style);
__main_chksmsprofile3.AddEvents();
__main_pansms.Controls.Add(__main_chksmsprofile3);
htControls.Add("__main_chksmsprofile3", __main_chksmsprofile3);
__main_chksmsprofile2 = new CEnhancedCheckBox(this);
__main_chksmsprofile2.name = "__main_chksmsprofile2";
__main_chksmsprofile2.Left = 130;
__main_chksmsprofile2.Top = 190;
__main_chksmsprofile2.Width = 85;
__main_chksmsprofile2.Height = 20;
__main_chksmsprofile2.Text = "SILENT";
__main_chksmsprofile2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chksmsprofile2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chksmsprofile2.Enabled = true;
__main_chksmsprofile2.Visible = true;
__main_chksmsprofile2.Checked = false;
__main_chksmsprofile2.Font = new System.Drawing.Font(__main_chksmsprofile2.Font.Name, 9, __main_chksmsprofile2.Font.Style);
__main_chksmsprofile2.AddEvents();
__main_pansms.Controls.Add(__main_chksmsprofile2);
htControls.Add("__main_chksmsprofile2", __main_chksmsprofile2);
__main_chksmsprofile1 = new CEnhancedCheckBox(this);
__main_chksmsprofile1.name = "__main_chksmsprofile1";
__main_chksmsprofile1.Left = 130;
__main_chksmsprofile1.Top = 170;
__main_chksmsprofile1.Width = 85;
__main_chksmsprofile1.Height = 20;
__main_chksmsprofile1.Text = "NORMAL";
__main_chksmsprofile1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chksmsprofile1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chksmsprofile1.Enabled = true;
__main_chksmsprofile1.Visible = true;
__main_chksmsprofile1.Checked = false;
__main_chksmsprofile1.Font = new System.Drawing.Font(__main_chksmsprofile1.Font.Name, 9, __main_chksmsprofile1.Font.Style);
__main_chksmsprofile1.AddEvents();
__main_pansms.Controls.Add(__main_chksmsprofile1);
htControls.Add("__main_chksmsprofile1", __main_chksmsprofile1);
__main_lblsmstext03 = new CEnhancedLabel(this);
__main_lblsmstext03.name = "__main_lblsmstext03";
__main_lblsmstext03.Left = 40;
__main_lblsmstext03.Top = 170;
__main_lblsmstext03.Width = 50;
__main_lblsmstext03.Height = 25;
__main_lblsmstext03.Text = "Profile :";
__main_lblsmstext03.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblsmstext03.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblsmstext03.Enabled = true;
__main_lblsmstext03.Visible = true;
__main_lblsmstext03.Transparent = true;
__main_lblsmstext03.Font = new System.Drawing.Font(__main_lblsmstext03.Font.Name, 9, __main_lblsmstext03.Font.Style);
__main_pansms.Controls.Add(__main_lblsmstext03);
htControls.Add("__main_lblsmstext03", __main_lblsmstext03);
// The heading is 35 wide at Left 95 here, against 45 for the email heading at the same Left.
__main_lblsmstext01 = new CEnhancedLabel(this);
__main_lblsmstext01.name = "__main_lblsmstext01";
__main_lblsmstext01.Left = 95;
__main_lblsmstext01.Top = 5;
__main_lblsmstext01.Width = 35;
__main_lblsmstext01.Height = 20;
__main_lblsmstext01.Text = "SMS";
__main_lblsmstext01.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblsmstext01.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblsmstext01.Enabled = true;
__main_lblsmstext01.Visible = true;
__main_lblsmstext01.Transparent = false;
__main_lblsmstext01.Font = new System.Drawing.Font(__main_lblsmstext01.Font.Name, 10, __main_lblsmstext01.Font.Style);
__main_pansms.Controls.Add(__main_lblsmstext01);
htControls.Add("__main_lblsmstext01", __main_lblsmstext01);
__main_btnsmstest = new CEnhancedButton(this);
__main_btnsmstest.name = "__main_btnsmstest";
__main_btnsmstest.Left = 170;
__main_btnsmstest.Top = 40;
__main_btnsmstest.Width = 60;
__main_btnsmstest.Height = 40;
__main_btnsmstest.Text = "Test";
__main_btnsmstest.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFD4D0C8UL)));
__main_btnsmstest.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_btnsmstest.Enabled = true;
__main_btnsmstest.Visible = true;
__main_btnsmstest.Font = new System.Drawing.Font(__main_btnsmstest.Font.Name, 9, __main_btnsmstest.Font.Style);
__main_btnsmstest.AddEvents();
__main_pansms.Controls.Add(__main_btnsmstest);
htControls.Add("__main_btnsmstest", __main_btnsmstest);
__main_txtsmspattern = new CEnhancedTextBox(this);
__main_txtsmspattern.name = "__main_txtsmspattern";
__main_txtsmspattern.Left = 10;
__main_txtsmspattern.Top = 55;
__main_txtsmspattern.Width = 155;
__main_txtsmspattern.Text = "";
__main_txtsmspattern.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_txtsmspattern.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_txtsmspattern.Enabled = true;
__main_txtsmspattern.Visible = true;
__main_txtsmspattern.Height = 22;
__main_txtsmspattern.Font = new System.Drawing.Font(__main_txtsmspattern.Font.Name, 9, __main_txtsmspattern.Font.Style);
__main_txtsmspattern.multiline = false;
__main_txtsmspattern.AddEvents();
__main_pansms.Controls.Add(__main_txtsmspattern);
htControls.Add("__main_txtsmspattern", __main_txtsmspattern);
// Unlike the other SMS-panel captions, this one is named __main_lbltext04. That exact string is
// its htControls key, so any lookup must use it as written.
__main_lbltext04 = new CEnhancedLabel(this);
__main_lbltext04.name = "__main_lbltext04";
__main_lbltext04.Left = 10;
__main_lbltext04.Top = 35;
__main_lbltext04.Width = 55;
__main_lbltext04.Height = 20;
__main_lbltext04.Text = "Pattern :";
__main_lbltext04.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lbltext04.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lbltext04.Enabled = true;
__main_lbltext04.Visible = true;
__main_lbltext04.Transparent = true;
__main_lbltext04.Font = new System.Drawing.Font(__main_lbltext04.Font.Name, 9, __main_lbltext04.Font.Style);
__main_pansms.Controls.Add(__main_lbltext04);
htControls.Add("__main_lbltext04", __main_lbltext04);
// The SMS Aktiv box is created last in its panel but sits at the same top-left spot as the email
// and phone Aktiv boxes, at Left 10 and Top 5.
__main_chksmsaktiv = new CEnhancedCheckBox(this);
__main_chksmsaktiv.name = "__main_chksmsaktiv";
__main_chksmsaktiv.Left = 10;
__main_chksmsaktiv.Top = 5;
__main_chksmsaktiv.Width = 60;
__main_chksmsaktiv.Height = 20;
__main_chksmsaktiv.Text = "Aktiv";
__main_chksmsaktiv.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chksmsaktiv.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chksmsaktiv.Enabled = true;
__main_chksmsaktiv.Visible = true;
__main_chksmsaktiv.Checked = false;
__main_chksmsaktiv.Font = new System.Drawing.Font(__main_chksmsaktiv.Font.Name, 9, __main_chksmsaktiv.Font.Style);
__main_chksmsaktiv.AddEvents();
__main_pansms.Controls.Add(__main_chksmsaktiv);
htControls.Add("__main_chksmsaktiv", __main_chksmsaktiv);
// The start panel holds only two labels and no input controls. The panel itself is the only object
// on it that gets an AddEvents call.
__main_panstart = new CEnhancedPanel(this);
__main_panstart.name = "__main_panstart";
__main_panstart.Left = 0;
__main_panstart.Top = 0;
__main_panstart.Width = 240;
__main_panstart.Height = 270;
__main_panstart.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_panstart.Enabled = true;
__main_panstart.Visible = true;
__main_panstart.AddEvents();
__main_frmhaupt.Controls.Add(__main_panstart);
htControls.Add("__main_panstart", __main_panstart);
__main_lblstarttext02 = new CEnhancedLabel(this);
__main_lblstarttext02.name = "__main_lblstarttext02";
__main_lblstarttext02.Left = 50;
__main_lblstarttext02.Top = 90;
__main_lblstarttext02.Width = 135;
__main_lblstarttext02.Height = 25;
__main_lblstarttext02.Text = "author@mail.example";
__main_lblstarttext02.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblstarttext02.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblstarttext02.Enabled = true;
__main_lblstarttext02.Visible = true;
__main_lblstarttext02.Transparent = false;
__main_lblstarttext02.Font = new System.Drawing.Font(__main_lblstarttext02.Font.Name, 9, __main_lblstarttext02.Font.Style);
__main_panstart.Controls.Add(__main_lblstarttext02);
htControls.Add("__main_lblstarttext02", __main_lblstarttext02);
// The title spans the full panel width, from Left 0 with Width 240, at 14 points, the largest size
// in this method.
__main_lblstarttext01 = new CEnhancedLabel(this);
__main_lblstarttext01.name = "__main_lblstarttext01";
__main_lblstarttext01.Left = 0;
__main_lblstarttext01.Top = 40;
__main_lblstarttext01.Width = 240;
__main_lblstarttext01.Height = 40;
__main_lblstarttext01.Text = "Vibro - V 0.x";
__main_lblstarttext01.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblstarttext01.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblstarttext01.Enabled = true;
__main_lblstarttext01.Visible = true;
__main_lblstarttext01.Transparent = true;
__main_lblstarttext01.Font = new System.Drawing.Font(__main_lblstarttext01.Font.Name, 14, __main_lblstarttext01.Font.Style);
__main_panstart.Controls.Add(__main_lblstarttext01);
htControls.Add("__main_lblstarttext01", __main_lblstarttext01);
// The advanced panel holds the vibrator-number spinner and the silent-timeout spinner with their
// captions and a unit label.
__main_panadvance = new CEnhancedPanel(this);
__main_panadvance.name = "__main_panadvance";
__main_panadvance.Left = 0;
__main_panadvance.Top = 0;
__main_panadvance.Width = 240;
__main_panadvance.Height = 270;
__main_panadvance.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_panadvance.Enabled = true;
__main_panadvance.Visible = true;
__main_panadvance.AddEvents();
__main_frmhaupt.Controls.Add(__main_panadvance);
htControls.Add("__main_panadvance", __main_panadvance);
// This unit label starts at x 195, where the silent-timeout spinner ends (Left 115 plus Width 80).
// Its Top of 135 is 5 pixels below the spinner's Top of 130, the same offset the email panel uses
// between its spinner at 115 and its unit label at 120.
__main_lbladvancetext04 = new CEnhancedLabel(this);
__main_lbladvancetext04.name = "__main_lbladvancetext04";
__main_lbladvancetext04.Left = 195;
__main_lbladvancetext04.Top = 135;
__main_lbladvancetext04.Width = 30;
__main_lbladvancetext04.Height = 20;
__main_lbladvancetext04.Text = "ms";
__main_lbladvancetext04.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lbladvancetext04.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lbladvancetext04.Enabled = true;
__main_lbladvancetext04.Visible = true;
__main_lbladvancetext04.Transparent = true;
__main_lbladvancetext04.Font = new System.Drawing.Font(__main_lbladvancetext04.Font.Name, 9, __main_lbladvancetext04.Font.Style);
__main_panadvance.Controls.Add(__main_lbladvancetext04);
htControls.Add("__main_lbladvancetext04", __main_lbladvancetext04);
// Width 230 and Height 60 give this long caption a block from y 65 to 125, ending 5 pixels above
// the spinner at Top 130.
__main_lbladvancetext03 = new CEnhancedLabel(this);
__main_lbladvancetext03.name = "__main_lbladvancetext03";
__main_lbladvancetext03.Left = 5;
__main_lbladvancetext03.Top = 65;
__main_lbladvancetext03.Width = 230;
__main_lbladvancetext03.Height = 60;
__main_lbladvancetext03.Text = "In the profile 'vibrate' must be switched to the profile 'silent'. Here the hunting time is indicated, so that of Windows is caused own vibrating :";
__main_lbladvancetext03.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lbladvancetext03.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lbladvancetext03.Enabled = true;
__main_lbladvancetext03.Visible = true;
__main_lbladvancetext03.Transparent = true;
__main_lbladvancetext03.Font = new System.Drawing.Font(__main_lbladvancetext03.Font.Name, 9, __main_lbladvancetext03.Font.Style);
__main_panadvance.Controls.Add(__main_lbladvancetext03);
htControls.Add("__main_lbladvancetext03", __main_lbladvancetext03);
__main_numsmssilenttimeout = new CEnhancedNumUpDown(this);
__main_numsmssilenttimeout.name = "__main_numsmssilenttimeout";
__main_numsmssilenttimeout.Left = 115;
__main_numsmssilenttimeout.Top = 130;
__main_numsmssilenttimeout.Width = 80;
// Maximum is raised to 10000 before Value becomes 5000. The reverse order would ask for a value
// above whatever upper bound the control had at that moment.
__main_numsmssilenttimeout.Maximum = 10000;
__main_numsmssilenttimeout.Value = 5000;
__main_numsmssilenttimeout.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_numsmssilenttimeout.Enabled = true;
__main_numsmssilenttimeout.Visible = true;
__main_numsmssilenttimeout.AddEvents();
__main_panadvance.Controls.Add(__main_numsmssilenttimeout);
htControls.Add("__main_numsmssilenttimeout", __main_numsmssilenttimeout);
__main_lbladvancetext01 = new CEnhancedLabel(this);
__main_lbladvancetext01.name = "__main_lbladvancetext01";
__main_lbladvancetext01.Left = 80;
__main_lbladvancetext01.Top = 5;
__main_lbladvancetext01.Width = 65;
__main_lbladvancetext01.Height = 20;
__main_lbladvancetext01.Text = "Advance";
__main_lbladvancetext01.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lbladvancetext01.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lbladvancetext01.Enabled = true;
__main_lbladvancetext01.Visible = true;
__main_lbladvancetext01.Transparent = false;
__main_lbladvancetext01.Font = new System.Drawing.Font(__main_lbladvancetext01.Font.Name, 10, __main_lbladvancetext01.Font.Style);
__main_panadvance.Controls.Add(__main_lbladvancetext01);
htControls.Add("__main_lbladvancetext01", __main_lbladvancetext01);
// This spinner runs up to 100 and starts at 0. It and its caption both sit at Top 35: the caption
// ends at x 85 (Left 5 plus Width 80) and the spinner begins at x 115.
__main_numvibrator = new CEnhancedNumUpDown(this);
__main_numvibrator.name = "__main_numvibrator";
__main_numvibrator.Left = 115;
__main_numvibrator.Top = 35;
__main_numvibrator.Width = 80;
__main_numvibrator.Maximum = 100;
__main_numvibrator.Value = 0;
__main_numvibrator.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_numvibrator.Enabled = true;
__main_numvibrator.Visible = true;
__main_numvibrator.AddEvents();
__main_panadvance.Controls.Add(__main_numvibrator);
htControls.Add("__main_numvibrator", __main_numvibrator);
__main_lbladvancetext02 = new CEnhancedLabel(this);
__main_lbladvancetext02.name = "__main_lbladvancetext02";
__main_lbladvancetext02.Left = 5;
__main_lbladvancetext02.Top = 35;
__main_lbladvancetext02.Width = 80;
__main_lbladvancetext02.Height = 20;
__main_lbladvancetext02.Text = "Vibrator - Nr:";
__main_lbladvancetext02.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lbladvancetext02.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lbladvancetext02.Enabled = true;
__main_lbladvancetext02.Visible = true;
__main_lbladvancetext02.Transparent = true;
__main_lbladvancetext02.Font = new System.Drawing.Font(__main_lbladvancetext02.Font.Name, 9, __main_lbladvancetext02.Font.Style);
__main_panadvance.Controls.Add(__main_lbladvancetext02);
htControls.Add("__main_lbladvancetext02", __main_lbladvancetext02);
// The phone panel is the last of the five panels added to the form. It has no repeat or time
// spinner, only the heading, the Aktiv box, the pattern box with its Test button and the profile
// check boxes.
__main_panphone = new CEnhancedPanel(this);
__main_panphone.name = "__main_panphone";
__main_panphone.Left = 0;
__main_panphone.Top = 0;
__main_panphone.Width = 240;
__main_panphone.Height = 270;
__main_panphone.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_panphone.Enabled = true;
__main_panphone.Visible = true;
__main_panphone.AddEvents();
__main_frmhaupt.Controls.Add(__main_panphone);
htControls.Add("__main_panphone", __main_panphone);
__main_lblphonetext01 = new CEnhancedLabel(this);
__main_lblphonetext01.name = "__main_lblphonetext01";
__main_lblphonetext01.Left = 90;
__main_lblphonetext01.Top = 5;
__main_lblphonetext01.Width = 50;
__main_lblphonetext01.Height = 20;
__main_lblphonetext01.Text = "Phone";
__main_lblphonetext01.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblphonetext01.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblphonetext01.Enabled = true;
__main_lblphonetext01.Visible = true;
__main_lblphonetext01.Transparent = false;
__main_lblphonetext01.Font = new System.Drawing.Font(__main_lblphonetext01.Font.Name, 10, __main_lblphonetext01.Font.Style);
__main_panphone.Controls.Add(__main_lblphonetext01);
htControls.Add("__main_lblphonetext01", __main_lblphonetext01);
__main_chkphoneaktiv = new CEnhancedCheckBox(this);
__main_chkphoneaktiv.name = "__main_chkphoneaktiv";
__main_chkphoneaktiv.Left = 10;
__main_chkphoneaktiv.Top = 5;
__main_chkphoneaktiv.Width = 60;
__main_chkphoneaktiv.Height = 20;
__main_chkphoneaktiv.Text = "Aktiv";
__main_chkphoneaktiv.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkphoneaktiv.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkphoneaktiv.Enabled = true;
__main_chkphoneaktiv.Visible = true;
__main_chkphoneaktiv.Checked = false;
__main_chkphoneaktiv.Font = new System.Drawing.Font(__main_chkphoneaktiv.Font.Name, 9, __main_chkphoneaktiv.Font.Style);
__main_chkphoneaktiv.AddEvents();
__main_panphone.Controls.Add(__main_chkphoneaktiv);
htControls.Add("__main_chkphoneaktiv", __main_chkphoneaktiv);
__main_chkphoneprofile3 = new CEnhancedCheckBox(this);
__main_chkphoneprofile3.name = "__main_chkphoneprofile3";
__main_chkphoneprofile3.Left = 130;
__main_chkphoneprofile3.Top = 210;
__main_chkphoneprofile3.Width = 90;
__main_chkphoneprofile3.Height = 20;
__main_chkphoneprofile3.Text = "VIBRATION";
__main_chkphoneprofile3.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkphoneprofile3.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkphoneprofile3.Enabled = true;
__main_chkphoneprofile3.Visible = true;
__main_chkphoneprofile3.Checked = false;
__main_chkphoneprofile3.Font = new System.Drawing.Font(__main_chkphoneprofile3.Font.Name, 9, __main_chkphoneprofile3.Font.Style);
__main_chkphoneprofile3.AddEvents();
__main_panphone.Controls.Add(__main_chkphoneprofile3);
htControls.Add("__main_chkphoneprofile3", __main_chkphoneprofile3);
__main_chkphoneprofile2 = new CEnhancedCheckBox(this);
__main_chkphoneprofile2.name = "__main_chkphoneprofile2";
__main_chkphoneprofile2.Left = 130;
__main_chkphoneprofile2.Top = 190;
__main_chkphoneprofile2.Width = 85;
__main_chkphoneprofile2.Height = 20;
__main_chkphoneprofile2.Text = "SILENT";
__main_chkphoneprofile2.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkphoneprofile2.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkphoneprofile2.Enabled = true;
__main_chkphoneprofile2.Visible = true;
__main_chkphoneprofile2.Checked = false;
__main_chkphoneprofile2.Font = new System.Drawing.Font(__main_chkphoneprofile2.Font.Name, 9, __main_chkphoneprofile2.Font.Style);
__main_chkphoneprofile2.AddEvents();
__main_panphone.Controls.Add(__main_chkphoneprofile2);
htControls.Add("__main_chkphoneprofile2", __main_chkphoneprofile2);
__main_chkphoneprofile1 = new CEnhancedCheckBox(this);
__main_chkphoneprofile1.name = "__main_chkphoneprofile1";
__main_chkphoneprofile1.Left = 130;
__main_chkphoneprofile1.Top = 170;
__main_chkphoneprofile1.Width = 85;
__main_chkphoneprofile1.Height = 20;
__main_chkphoneprofile1.Text = "NORMAL";
__main_chkphoneprofile1.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_chkphoneprofile1.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_chkphoneprofile1.Enabled = true;
__main_chkphoneprofile1.Visible = true;
__main_chkphoneprofile1.Checked = false;
__main_chkphoneprofile1.Font = new System.Drawing.Font(__main_chkphoneprofile1.Font.Name, 9, __main_chkphoneprofile1.Font.Style);
__main_chkphoneprofile1.AddEvents();
__main_panphone.Controls.Add(__main_chkphoneprofile1);
htControls.Add("__main_chkphoneprofile1", __main_chkphoneprofile1);
__main_lblphonetext03 = new CEnhancedLabel(this);
__main_lblphonetext03.name = "__main_lblphonetext03";
__main_lblphonetext03.Left = 40;
__main_lblphonetext03.Top = 170;
__main_lblphonetext03.Width = 50;
__main_lblphonetext03.Height = 25;
__main_lblphonetext03.Text = "Profile :";
__main_lblphonetext03.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblphonetext03.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblphonetext03.Enabled = true;
__main_lblphonetext03.Visible = true;
__main_lblphonetext03.Transparent = true;
__main_lblphonetext03.Font = new System.Drawing.Font(__main_lblphonetext03.Font.Name, 9, __main_lblphonetext03.Font.Style);
__main_panphone.Controls.Add(__main_lblphonetext03);
htControls.Add("__main_lblphonetext03", __main_lblphonetext03);
// Like the other two Test buttons, this one has a click entry in htSubs under its own name.
__main_btnphonetest = new CEnhancedButton(this);
__main_btnphonetest.name = "__main_btnphonetest";
__main_btnphonetest.Left = 170;
__main_btnphonetest.Top = 40;
__main_btnphonetest.Width = 60;
__main_btnphonetest.Height = 40;
__main_btnphonetest.Text = "Test";
__main_btnphonetest.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFD4D0C8UL)));
__main_btnphonetest.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_btnphonetest.Enabled = true;
__main_btnphonetest.Visible = true;
__main_btnphonetest.Font = new System.Drawing.Font(__main_btnphonetest.Font.Name, 9, __main_btnphonetest.Font.Style);
__main_btnphonetest.AddEvents();
__main_panphone.Controls.Add(__main_btnphonetest);
htControls.Add("__main_btnphonetest", __main_btnphonetest);
__main_lblphonetext02 = new CEnhancedLabel(this);
__main_lblphonetext02.name = "__main_lblphonetext02";
__main_lblphonetext02.Left = 10;
__main_lblphonetext02.Top = 35;
__main_lblphonetext02.Width = 55;
__main_lblphonetext02.Height = 20;
__main_lblphonetext02.Text = "Pattern :";
__main_lblphonetext02.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_lblphonetext02.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_lblphonetext02.Enabled = true;
__main_lblphonetext02.Visible = true;
__main_lblphonetext02.Transparent = true;
__main_lblphonetext02.Font = new System.Drawing.Font(__main_lblphonetext02.Font.Name, 9, __main_lblphonetext02.Font.Style);
__main_panphone.Controls.Add(__main_lblphonetext02);
htControls.Add("__main_lblphonetext02", __main_lblphonetext02);
__main_txtphonepattern = new CEnhancedTextBox(this);
__main_txtphonepattern.name = "__main_txtphonepattern";
__main_txtphonepattern.Left = 10;
__main_txtphonepattern.Top = 55;
__main_txtphonepattern.Width = 155;
__main_txtphonepattern.Text = "";
__main_txtphonepattern.BackColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFFFFFFFFUL)));
__main_txtphonepattern.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(0xFF000000UL)));
__main_txtphonepattern.Enabled = true;
__main_txtphonepattern.Visible = true;
__main_txtphonepattern.Height = 22;
__main_txtphonepattern.Font = new System.Drawing.Font(__main_txtphonepattern.Font.Name, 9, __main_txtphonepattern.Font.Style);
__main_txtphonepattern.multiline = false;
__main_txtphonepattern.AddEvents();
__main_panphone.Controls.Add(__main_txtphonepattern);
htControls.Add("__main_txtphonepattern", __main_txtphonepattern);
// Menus are not put into a Controls collection. AddToObject receives the parent's name as a string
// instead, and __main_frmhaupt has been in htControls since the form was created.
__main_mnumenu = new CEnhancedMenu(this);
__main_mnumenu.name = "__main_mnumenu";
__main_mnumenu.Text = "Menu";
__main_mnumenu.Enabled = true;
// Checked false means no menu entry starts with a check mark. The top menu itself has no click key
// in htSubs, while each of its seven items has one.
__main_mnumenu.Checked = false;
__main_mnumenu.AddToObject("__main_frmhaupt");
__main_mnumenu.AddEvents();
htControls.Add("__main_mnumenu", __main_mnumenu);
__main_mnuhide = new CEnhancedMenu(this);
__main_mnuhide.name = "__main_mnuhide";
__main_mnuhide.Text = "Hide";
__main_mnuhide.Enabled = true;
__main_mnuhide.Checked = false;
// All seven items name __main_mnumenu as parent, and that key is stored in htControls just above,
// before the first item is created. They are attached in the order Hide, Exit, Phone, SMS, EMail,
// Advance and About.
__main_mnuhide.AddToObject("__main_mnumenu");
__main_mnuhide.AddEvents();
htControls.Add("__main_mnuhide", __main_mnuhide);
__main_mnuexit = new CEnhancedMenu(this);
__main_mnuexit.name = "__main_mnuexit";
__main_mnuexit.Text = "Exit";
__main_mnuexit.Enabled = true;
__main_mnuexit.Checked = false;
__main_mnuexit.AddToObject("__main_mnumenu");
__main_mnuexit.AddEvents();
htControls.Add("__main_mnuexit", __main_mnuexit);
// The Phone, SMS, EMail and Advance items share their captions with the headings of the four
// settings panels built above.
__main_mnuphone = new CEnhancedMenu(this);
__main_mnuphone.name = "__main_mnuphone";
__main_mnuphone.Text = "Phone";
__main_mnuphone.Enabled = true;
__main_mnuphone.Checked = false;
__main_mnuphone.AddToObject("__main_mnumenu");
__main_mnuphone.AddEvents();
htControls.Add("__main_mnuphone", __main_mnuphone);
__main_mnusms = new CEnhancedMenu(this);
__main_mnusms.name = "__main_mnusms";
__main_mnusms.Text = "SMS";
__main_mnusms.Enabled = true;
__main_mnusms.Checked = false;
__main_mnusms.AddToObject("__main_mnumenu");
__main_mnusms.AddEvents();
htControls.Add("__main_mnusms", __main_mnusms);
__main_mnuemail = new CEnhancedMenu(this);
__main_mnuemail.name = "__main_mnuemail";
__main_mnuemail.Text = "EMail";
__main_mnuemail.Enabled = true;
__main_mnuemail.Checked = false;
__main_mnuemail.AddToObject("__main_mnumenu");
__main_mnuemail.AddEvents();
htControls.Add("__main_mnuemail", __main_mnuemail);
__main_mnuadvance = new CEnhancedMenu(this);
__main_mnuadvance.name = "__main_mnuadvance";
__main_mnuadvance.Text = "Advance";
__main_mnuadvance.Enabled = true;
__main_mnuadvance.Checked = false;
__main_mnuadvance.AddToObject("__main_mnumenu");
__main_mnuadvance.AddEvents();
htControls.Add("__main_mnuadvance", __main_mnuadvance);
__main_mnuabout = new CEnhancedMenu(this);
__main_mnuabout.name = "__main_mnuabout";
__main_mnuabout.Text = "About";
__main_mnuabout.Enabled = true;
__main_mnuabout.Checked = false;
__main_mnuabout.AddToObject("__main_mnumenu");
__main_mnuabout.AddEvents();
// After this Add, htControls holds 56 entries: the form, five panels, 14 email-panel controls, 11
// SMS-panel controls, 2 start labels, 6 advanced-panel controls, 9 phone-panel controls and 8 menu
// objects.
htControls.Add("__main_mnuabout", __main_mnuabout);
}
}
}
