/*
 * Event handlers for a settings form that keep a shared string array, var__main_inifile, in step
 * with its controls and drive phone alerts. Checkbox and numeric handlers write "1"/"0" flags or
 * numbers into fixed slots of that array, and the freigabe methods read those flags back to enable
 * or disable each group of controls. The pattern text boxes are checked when they lose focus, and
 * only a pattern that passes is committed together with its element count. The phone state handler
 * starts or stops the worker threads and the LED, and the close, timer and activation handlers
 * share the var__main_todayscreen and var__main_close flags. Every handler catches any exception,
 * passes it to ShowError with its own name and returns "".
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
namespace Dbasic {
public partial class b4p {
/// <summary>
/// Slot 11 of var__main_inifile is the email on/off flag; only the exact value "1" enables the six
/// email controls, while any other value, including a null slot, disables them.
/// </summary>
private string __main_emailfreigabe() {
try {
if (LCompareEqual(((string[]) var__main_inifile)[11] ?? "", "1")) {
__main_txtemailpattern.Enabled = bool.Parse(("true".ToLower(cul)));
__main_btnemailtest.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chkemailprofile1.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chkemailprofile2.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chkemailprofile3.Enabled = bool.Parse(("true".ToLower(cul)));
__main_numemailrepeatpattern.Enabled = bool.Parse(("true".ToLower(cul)));
}
else
{
__main_txtemailpattern.Enabled = bool.Parse(("false".ToLower(cul)));
__main_btnemailtest.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chkemailprofile1.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chkemailprofile2.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chkemailprofile3.Enabled = bool.Parse(("false".ToLower(cul)));
__main_numemailrepeatpattern.Enabled = bool.Parse(("false".ToLower(cul)));
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_emailfreigabe");
return "";
}
}
/// <summary>
/// Slot 13 holds this checkbox as "1" when checked and "0" otherwise; bool.ToString gives "True",
/// and lowering it makes the "true" comparison match.
/// </summary>
private string __main_chkemailprofile2_click() {
string _chkemailprofile2_click;
try {
if ((__main_chkemailprofile2.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[13] = "1";
}
else
{
((string[]) var__main_inifile)[13] = "0";
}
_chkemailprofile2_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkemailprofile2_click");
_chkemailprofile2_click = "";
}
return _chkemailprofile2_click;
}
/// <summary>
/// Stores the numeric control's value, formatted with cul, as text in slot 15.
/// </summary>
private string __main_numemailrepeatpattern_valuechanged() {
string _numemailrepeatpattern_valuechanged;
try {
((string[]) var__main_inifile)[15] = __main_numemailrepeatpattern.Value.ToString(cul);
_numemailrepeatpattern_valuechanged = "";
} catch (Exception ex) {
ShowError(ex, "__main_numemailrepeatpattern_valuechanged");
_numemailrepeatpattern_valuechanged = "";
}
return _numemailrepeatpattern_valuechanged;
}
/// <summary>
/// Slot 14 mirrors the third email profile checkbox as "1" or "0".
/// </summary>
private string __main_chkemailprofile3_click() {
string _chkemailprofile3_click;
try {
if ((__main_chkemailprofile3.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[14] = "1";
}
else
{
((string[]) var__main_inifile)[14] = "0";
}
_chkemailprofile3_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkemailprofile3_click");
_chkemailprofile3_click = "";
}
return _chkemailprofile3_click;
}
private string __main_chkemailaktiv_click() {
string _chkemailaktiv_click;
try {
// Writes slot 11 first, because __main_emailfreigabe reads that slot to decide which controls to
// enable.
if ((__main_chkemailaktiv.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[11] = "1";
}
else
{
((string[]) var__main_inifile)[11] = "0";
}
__main_emailfreigabe();
_chkemailaktiv_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkemailaktiv_click");
_chkemailaktiv_click = "";
}
return _chkemailaktiv_click;
}
/// <summary>
/// Slot 10 takes the silent timeout value as text formatted with cul.
/// </summary>
private string __main_numsmssilenttimeout_valuechanged() {
string _numsmssilenttimeout_valuechanged;
try {
((string[]) var__main_inifile)[10] = __main_numsmssilenttimeout.Value.ToString(cul);
_numsmssilenttimeout_valuechanged = "";
} catch (Exception ex) {
ShowError(ex, "__main_numsmssilenttimeout_valuechanged");
_numsmssilenttimeout_valuechanged = "";
}
return _numsmssilenttimeout_valuechanged;
}
/// <summary>
/// Splits the comma-separated pattern and commits it to var__main_emailpattern and
/// var__main_iemailanzarray only when no check fails; on any failure the committed pattern is left
/// unchanged.
/// </summary>
private string __main_txtemailpattern_lostfocus() {
string _error = "";
string _i = "";
string _text = "";
double _last=0, _counter=0;
string returnValue;
try {
_text = __main_txtemailpattern.Text;
_error = "false";
if (!LCompareEqual(_text, "")) {
var__main_semailpattern = _text.Split(",".ToCharArray());
// The checks do not stop at the first failure, so one input can raise several messages; for
// example "5" gives one element, which is both too few and odd, so both messages appear and the
// text is reset twice.
if (((Array) var__main_semailpattern).GetLength(0) < 2) {
MessageBox.Show("Too few values for pattern! Set Default", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtemailpattern.Text = "500,500";
__main_txtemailpattern.Focus();
}
// Also rejects a pattern such as "300,200,100": three elements leave a remainder of 1, so the text
// becomes "500,500" and the stored pattern keeps its old values.
if ((((Array) var__main_semailpattern).GetLength(0) % 2).ToString(cul) != "0") {
MessageBox.Show("Odd number of values for pattern!", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtemailpattern.Text = "500,500";
__main_txtemailpattern.Focus();
}
_i = "0";
// The loop still reads the array split from the user's text, not the reset default, so a value
// that is not a number is reported even after an earlier reset.
_last = ((Array) var__main_semailpattern).GetLength(0) - 1;
// _i follows _counter as a string, so each pass checks element _counter in turn.
for(_counter = double.Parse(_i, cul); _counter <= _last; _counter= _counter + 1) {
// Other.IsNumber returns the text "false" for an element it rejects, and a null element is checked
// as "".
if (Other.IsNumber(((string[]) var__main_semailpattern)[(int) (_i == "" ? 0 : double.Parse(_i, cul))] ?? "") == "false") {
MessageBox.Show("Incorrect characters in pattern! Set Default", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtemailpattern.Text = "500,500";
__main_txtemailpattern.Focus();
}
_i = (_counter + 1).ToString(cul);
}
}
else
{
MessageBox.Show("No pattern found! Set Default.", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtemailpattern.Text = "500,500";
__main_txtemailpattern.Focus();
}
// The default "500,500" written into the text box is not committed here; it is validated and
// stored only when the box loses focus again.
if (LCompareEqual(_error, "false")) {
var__main_emailpattern = var__main_semailpattern;
// The count is kept as text and later serves as the wrap limit when the pattern is played back.
var__main_iemailanzarray = ((Array) var__main_semailpattern).GetLength(0).ToString(cul);
}
returnValue = "";
} catch (Exception ex) {
ShowError(ex, "__main_txtemailpattern_lostfocus");
returnValue = "";
}
return returnValue;
}
private string __main_chkphoneaktiv_click() {
string _chkphoneaktiv_click;
try {
// Slot 4 is the phone on/off flag, and __main_sysstatephone_statechanged and
// __main_regueberwachungphone act only while it is "1".
if ((__main_chkphoneaktiv.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[4] = "1";
}
else
{
((string[]) var__main_inifile)[4] = "0";
}
__main_phonefreigabe();
_chkphoneaktiv_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkphoneaktiv_click");
_chkphoneaktiv_click = "";
}
return _chkphoneaktiv_click;
}
private string __main_chksmsprofile1_click() {
string _chksmsprofile1_click;
try {
// Slot 6 mirrors the first SMS profile checkbox.
if ((__main_chksmsprofile1.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[6] = "1";
}
else
{
((string[]) var__main_inifile)[6] = "0";
}
_chksmsprofile1_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chksmsprofile1_click");
_chksmsprofile1_click = "";
}
return _chksmsprofile1_click;
}
private string __main_chkphoneprofile1_click() {
string _chkphoneprofile1_click;
try {
// Slot 1 mirrors the first phone profile checkbox, and __main_sysstatephone_statechanged reads it
// for any sound value other than the two named cases.
if ((__main_chkphoneprofile1.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[1] = "1";
}
else
{
((string[]) var__main_inifile)[1] = "0";
}
_chkphoneprofile1_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkphoneprofile1_click");
_chkphoneprofile1_click = "";
}
return _chkphoneprofile1_click;
}
/// <summary>
/// Runs the same checks as the email version, but on the SMS text box, and commits to
/// var__main_smspattern and var__main_ismsanzarray.
/// </summary>
private string __main_txtsmspattern_lostfocus() {
string _error = "";
string _i = "";
string _text = "";
double _last=0, _counter=0;
string returnValue;
try {
_text = __main_txtsmspattern.Text;
_error = "false";
if (!LCompareEqual(_text, "")) {
var__main_ssmspattern = _text.Split(",".ToCharArray());
if (((Array) var__main_ssmspattern).GetLength(0) < 2) {
MessageBox.Show("Too few values for pattern! Set Default", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtsmspattern.Text = "500,500";
__main_txtsmspattern.Focus();
}
if ((((Array) var__main_ssmspattern).GetLength(0) % 2).ToString(cul) != "0") {
MessageBox.Show("Odd number of values for pattern!", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtsmspattern.Text = "500,500";
__main_txtsmspattern.Focus();
}
// _i follows _counter as a string, so each pass checks the element at _counter.
_i = "0";
_last = ((Array) var__main_ssmspattern).GetLength(0) - 1;
for(_counter = double.Parse(_i, cul); _counter <= _last; _counter= _counter + 1) {
if (Other.IsNumber(((string[]) var__main_ssmspattern)[(int) (_i == "" ? 0 : double.Parse(_i, cul))] ?? "") == "false") {
MessageBox.Show("Incorrect characters in pattern! Set Default", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtsmspattern.Text = "500,500";
__main_txtsmspattern.Focus();
}
_i = (_counter + 1).ToString(cul);
}
}
else
{
MessageBox.Show("No pattern found! Set Default.", var__main_csappname, MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
_error = "true";
__main_txtsmspattern.Text = "500,500";
__main_txtsmspattern.Focus();
}
if (LCompareEqual(_error, "false")) {
var__main_smspattern = var__main_ssmspattern;
var__main_ismsanzarray = ((Array) var__main_ssmspattern).GetLength(0).ToString(cul);
}
returnValue = "";
} catch (Exception ex) {
ShowError(ex, "__main_txtsmspattern_lostfocus");
returnValue = "";
}
return returnValue;
}
/// <summary>
/// Acts only while slot 4 is "1", and chooses which flag slot decides whether alerts apply from the
/// "Sound" value of the active profile in the registry.
/// </summary>
private string __main_sysstatephone_statechanged() {
string _led = "";
string _vis = "";
string returnValue;
try {
if (LCompareEqual(((string[]) var__main_inifile)[4] ?? "", "1")) {
_vis = "false";
// The value is upper-cased, so the two named cases match in any letter case; "*NONE*" uses slot 2,
// "*VIBRATE*" uses slot 3 and every other value uses slot 1.
switch (__main_reghkcu.GetString(var__main_csregkeyaktiveprofile, "Sound").ToUpper(cul)) {
case "*NONE*":
if (LCompareEqual(((string[]) var__main_inifile)[2] ?? "", "1")) {
_vis = "true";
}
break;
case "*VIBRATE*":
if (LCompareEqual(((string[]) var__main_inifile)[3] ?? "", "1")) {
_vis = "true";
}
break;
default:
if (LCompareEqual(((string[]) var__main_inifile)[1] ?? "", "1")) {
_vis = "true";
}
break;
}
// Starts the alert only when the talking-call state is "False", the chosen profile flag is "1" and
// CurrentState is "1"; it rewrites the ringtone script first, then clears var__main_pbende before
// starting threads 1 and 3.
if (__main_sysstatephone.GetState(var__main_csstatetalkingcall) == "False" && LCompareEqual(_vis, "true") && __main_sysstatephone.CurrentState == "1") {
__main_regueberwachungphone();
var__main_pbende = "false";
__main_thread1.Start("Main.ThreadCode1");
__main_thread3.Start("Main.ThreadCode3");
}
// On state "0" it stops only if thread 1 is still running: it sets var__main_pbende to "true",
// aborts thread 1, turns the LED off and then aborts thread 2.
if (__main_sysstatephone.CurrentState == "0") {
if (__main_thread1.Running.ToString(cul).ToLower(cul) == "true") {
var__main_pbende = "true";
__main_thread1.Abort();
// The LED number comes from slot 0, where null or "" count as 0 and "2" becomes LED 2.
__main_dzled1.DeActivateLed((int) ((_led=((string[]) var__main_inifile)[0]) == null ? 0 : double.Parse(_led == "" ? "0" : _led, cul)));
__main_thread2.Abort();
}
}
}
returnValue = "";
} catch (Exception ex) {
ShowError(ex, "__main_sysstatephone_statechanged");
returnValue = "";
}
return returnValue;
}
private string __main_chksmsaktiv_click() {
string _chksmsaktiv_click;
try {
if ((__main_chksmsaktiv.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[5] = "1";
}
else
{
((string[]) var__main_inifile)[5] = "0";
}
__main_smsfreigabe();
_chksmsaktiv_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chksmsaktiv_click");
_chksmsaktiv_click = "";
}
return _chksmsaktiv_click;
}
/// <summary>
/// Sets var__main_close to "0" before closing on cPPC, so __main_frmhaupt_close takes the
/// today-screen branch rather than ending the program, then disables its own timer.
/// </summary>
private string __main_startfenstertimer_tick() {
try {
var__main_close = "0";
if (cPPC.ToLower(cul) == "true") {
__main_frmhaupt.close();
}
((Dbasic.EnhancedControls.CEnhancedTimer) htControls["__main_startfenstertimer"]).Enabled = bool.Parse(("false".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_startfenstertimer_tick");
return "";
}
}
/// <summary>
/// Blinks the LED from the phone pattern until var__main_pbphonevibrateend is no longer "false",
/// and leaves the LED off when the loop ends.
/// </summary>
private string __main_phonevibrieren() {
string _i = "";
string _led = "";
string _value = "";
string _vis = "";
string returnValue;
try {
_i = "0";
_vis = "false";
while (LCompareEqual(var__main_pbphonevibrateend, "false")) {
// The LED switches state on each step, so for pattern "500,300" with count "2" it stays on for 500
// ms, off for 300 ms, then repeats.
if (LCompareEqual(_vis, "true")) {
__main_dzled1.DeActivateLed((int) ((_led=((string[]) var__main_inifile)[0]) == null ? 0 : double.Parse(_led == "" ? "0" : _led, cul)));
_vis = "false";
}
else
{
__main_dzled1.ActivateLed((int) ((_led=((string[]) var__main_inifile)[0]) == null ? 0 : double.Parse(_led == "" ? "0" : _led, cul)));
_vis = "true";
}
// Each pattern element is a sleep time in milliseconds, and a null or empty element sleeps 0.
System.Threading.Thread.Sleep((int) ((_value=((string[]) var__main_phonepattern)[(int) (_i == "" ? 0 : double.Parse(_i, cul))]) == null ? 0 : double.Parse(_value == "" ? "0" : _value, cul)));
// DoEvents lets the form handle messages between steps of this loop.
Application.DoEvents();
_i = ((_i == "" ? 0 : double.Parse(_i, cul)) + 1).ToString(cul);
// Wraps back to element 0 when the index reaches the stored count; with an empty count the limit
// is 0, so element 0 is used on every step.
if ((_i == "" ? 0 : double.Parse(_i, cul)) >= (var__main_iphoneanzarray == "" ? 0 : double.Parse(var__main_iphoneanzarray, cul))) {
_i = "0";
}
}
__main_dzled1.DeActivateLed((int) ((_led=((string[]) var__main_inifile)[0]) == null ? 0 : double.Parse(_led == "" ? "0" : _led, cul)));
returnValue = "";
} catch (Exception ex) {
ShowError(ex, "__main_phonevibrieren");
returnValue = "";
}
return returnValue;
}
/// <summary>
/// When var__main_todayscreen is "0" and var__main_close is "0", it cancels the close, shows the
/// today screen and sets the flag to "1"; a nonzero var__main_close ends the form or the program
/// instead.
/// </summary>
private string __main_frmhaupt_close() {
try {
if (LCompareEqual(var__main_todayscreen, "0")) {
if (LCompareEqual(var__main_close, "0")) {
var__main_todayscreen = "1";
__main_frmhaupt.cancelClose = true;
__main_hardware.ShowTodayScreen();
}
else
{
if (mainForm != null) {
mainForm.Close();
} else {
CloseProgram();
}
return "";
}
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_frmhaupt_close");
return "";
}
}
/// <summary>
/// Only when cPPC is "true" and slot 4 is "1", it rewrites the Script value of RingTone0 under HKCU
/// by removing the first "v" and up to two digits that follow it, then puts "a" in front if the
/// script has no "a".
/// </summary>
private string __main_regueberwachungphone() {
string _script = "";
string _i = "";
string returnValue;
try {
if (cPPC.ToLower(cul) == "true") {
if (LCompareEqual(((string[]) var__main_inifile)[4] ?? "", "1")) {
_script = __main_reghkcu.GetString("\\ControlPanel\\Sounds\\RingTone0", "Script");
_i = _script.IndexOf("v", 0).ToString(cul);
if (!LCompareEqual(_i, (-1).ToString(cul))) {
// Digits are removed from the higher index down, so earlier positions stay valid; for example
// "v12p" becomes "v1p", then "vp", then "p", and the "a" rule gives "ap".
if (Other.IsNumber(_script[(int) ((_i == "" ? 0 : double.Parse(_i, cul)) + 1)].ToString(cul)) == "true") {
if (Other.IsNumber(_script[(int) ((_i == "" ? 0 : double.Parse(_i, cul)) + 2)].ToString(cul)) == "true") {
_script = _script.Remove((int) ((_i == "" ? 0 : double.Parse(_i, cul)) + 2), 1);
}
_script = _script.Remove((int) ((_i == "" ? 0 : double.Parse(_i, cul)) + 1), 1);
}
_script = _script.Remove((int) (_i == "" ? 0 : double.Parse(_i, cul)), 1);
}
if (_script.IndexOf("a", 0).ToString(cul) == (-1).ToString(cul)) {
_script = ("a" + _script);
}
__main_reghkcu.SetStringValue("\\ControlPanel\\Sounds\\RingTone0", "Script", _script);
}
}
returnValue = "";
} catch (Exception ex) {
ShowError(ex, "__main_regueberwachungphone");
returnValue = "";
}
return returnValue;
}
/// <summary>
/// Resets var__main_todayscreen to "0" when the form comes back after the today screen, so the next
/// close request again goes to the today screen, and disables the input panel.
/// </summary>
private string __main_evtformactivated_newevent() {
try {
if (LCompareEqual(var__main_todayscreen, "1")) {
inputPanel.Enabled = bool.Parse(("false".ToLower(cul)));
var__main_todayscreen = "0";
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_evtformactivated_newevent");
return "";
}
}
private string __main_smsfreigabe() {
try {
// Slot 5 is the SMS on/off flag; only "1" enables the six SMS controls.
if (LCompareEqual(((string[]) var__main_inifile)[5] ?? "", "1")) {
__main_txtsmspattern.Enabled = bool.Parse(("true".ToLower(cul)));
__main_btnsmstest.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chksmsprofile1.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chksmsprofile2.Enabled = bool.Parse(("true".ToLower(cul)));
__main_chksmsprofile3.Enabled = bool.Parse(("true".ToLower(cul)));
__main_numsmsrepeatpattern.Enabled = bool.Parse(("true".ToLower(cul)));
}
else
{
__main_txtsmspattern.Enabled = bool.Parse(("false".ToLower(cul)));
__main_btnsmstest.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chksmsprofile1.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chksmsprofile2.Enabled = bool.Parse(("false".ToLower(cul)));
__main_chksmsprofile3.Enabled = bool.Parse(("false".ToLower(cul)));
__main_numsmsrepeatpattern.Enabled = bool.Parse(("false".ToLower(cul)));
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_smsfreigabe");
return "";
}
}
/// <summary>
/// Brings the SMS panel to the front and leaves it as the only enabled panel of the five.
/// </summary>
private string __main_mnusms_click() {
try {
__main_pansms.BringToFront();
__main_panstart.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panphone.Enabled = bool.Parse(("false".ToLower(cul)));
__main_pansms.Enabled = bool.Parse(("true".ToLower(cul)));
__main_panemail.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panadvance.Enabled = bool.Parse(("false".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_mnusms_click");
return "";
}
}}
}
