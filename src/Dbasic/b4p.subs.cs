/*
 * App_Start sets the program's constants, creates the registry, bit, notification and LED helpers,
 * the threads, and the state and SMS watchers, each watcher's event passing through RunSub under
 * its own key. It then reads the settings file into the 17-slot string array, fills the form and
 * enables each page. The menu subs bring one panel to the front and enable only that one; the
 * check boxes write "1" or "0" into their slot; the e-mail Test button starts or aborts thread 2.
 * The e-mail state sub reads the active sound profile from the registry and, by the matching slot,
 * starts the pattern thread with bit 1 of the notification Options cleared for the start.
 */
using System;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
namespace Dbasic {
public partial class b4p {
/// <summary>
/// Every sub catches any exception, shows it under its own name and returns "", so the result never
/// carries data.
/// </summary>
private string __main_app_start() {
try {
// The name the message boxes show and the settings file takes; the registry keys are under
// HKEY_CURRENT_USER; the state names are those the state watchers read.
var__main_csappname = "VibroCFG";
var__main_csregkeyaktiveprofile = "\\ControlPanel\\Sounds\\RingTone0";
var__main_csregkeysms = "\\ControlPanel\\Notifications\\{A877D65B-239C-47a7-9304-0D347F580408}";
var__main_csstateincomingcall = "PhoneIncomingCall";
var__main_csstatetalkingcall = "PhoneCallTalking";
var__main_csstateemailunread = "MessagingTotalEmailUnread";
var__main_close = "1";
var__main_todayscreen = "0";
var__main_pidurchlauf = "0";
var__main_pbende = "true";
var__main_pbphonevibrateend = "true";
var__main_pbsmsvibrateend = "true";
var__main_pbemailvibrateend = "true";
var__main_pbprofilevibrate = "false";
// One slot per key in iniread's list; a key missing from the file leaves its slot null.
var__main_inifile = new string[17];
__main_reghkcu = new Registry.Registry();
__main_reghkcu.RootKey(Registry.Registry.rtCurrentUser);
__main_bit = new Bitwise.Bitwise();
__main_hwme = new HardWareMe();
__main_sndnotify = new clsNotification();
__main_dzled1 = new LEDs.LEDs();
// Each thread is given the program so that it can run one of its subs by name, such as
// "Main.ThreadCode4".
__main_thread1 = new Threading.Thread(this);
__main_thread2 = new Threading.Thread(this);
__main_thread3 = new Threading.Thread(this);
__main_sysstatephone = new Device.SystemState(var__main_csstateincomingcall);
__main_sysstatephone.StateChanged += delegate { RunSub("__main_sysstatephone_statechanged"); };
__main_sysstateemail = new Device.SystemState(var__main_csstateemailunread);
__main_sysstateemail.StateChanged += delegate { RunSub("__main_sysstateemail_statechanged"); };
__main_intercept = new Device.SmsInterceptor();
__main_intercept.MessageReceived += delegate { RunSub("__main_intercept_messagereceived"); };
__main_hardware = new Device.TodayScreen();
// Depends on __main_frmhaupt, which initialize creates before this sub runs.
__main_evtformactivated = new Door.Event(__main_frmhaupt, "Activated");
__main_evtformactivated.NewEvent += delegate { RunSub("__main_evtformactivated_newevent"); };
__main_startfenstertimer = new CEnhancedTimer(this);
__main_startfenstertimer.name = "__main_startfenstertimer";
__main_startfenstertimer.Interval = 1000;
// The timer is registered before it is enabled at the end of this sub, after the form is shown.
__main_startfenstertimer.AddEvents();
htControls.Add("__main_startfenstertimer", __main_startfenstertimer);
// Reading the settings also fills the form and sets each page's enabling.
__main_iniread();
__main_mnuabout_click();
__main_frmhaupt.Show();
// bool.Parse("true") gives true; the Enabled lines in the menu subs all take this form.
__main_startfenstertimer.Enabled = bool.Parse(("true".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_app_start");
return "";
}
}
/// <summary>
/// Reads b4pdir\&lt;app name&gt;.INI as ASCII. Each line is split at its first "=": "a=b=c" gives
/// key "A" and value "b=c", lines without "=" are skipped, and keys are upper-cased, so
/// "smsaktiv=1" lands in slot 5. Unknown keys are ignored, a repeated key keeps its last value, and
/// a missing file raises an error that ShowError reports, skipping the form fill.
/// </summary>
private string __main_iniread() {
// The keys iniwrite writes, each at the index of its slot.
string[] _keys = new string[] {"VIBRATORNR", "PHONEPROFILENORMAL", "PHONEPROFILESILENT", "PHONEPROFILEVIBRATE", "PHONEAKTIV", "SMSAKTIV", "SMSPROFILENORMAL", "SMSPROFILESILENT", "SMSPROFILEVIBRATE", "SMSREPEATPATTERN", "SMSPROFILETIME", "EMAILAKTIV", "EMAILPROFILENORMAL", "EMAILPROFILESILENT", "EMAILPROFILEVIBRATE", "EMAILREPEATPATTERN", "EMAILPROFILETIME"};
string _key = "";
string _value = "";
try {
foreach (string _line in System.IO.File.ReadAllLines(b4pdir + "\\" + var__main_csappname + ".INI", System.Text.Encoding.ASCII)) {
if (_line.IndexOf("=") < 0) {
continue;
}
_key = _line.Substring(0, _line.IndexOf("=")).Trim().ToUpper(cul);
_value = _line.Substring(_line.IndexOf("=") + 1).Trim();
if (_key == "PHONEPATTERN") {
// The value is trimmed before the split but the entries are not, so "100, 100" gives "100" and "
// 100"; the count becomes "2".
var__main_phonepattern = _value.Split(",".ToCharArray());
var__main_iphoneanzarray = ((Array) var__main_phonepattern).GetLength(0).ToString(cul);
}
else if (_key == "SMSPATTERN") {
var__main_smspattern = _value.Split(",".ToCharArray());
var__main_ismsanzarray = ((Array) var__main_smspattern).GetLength(0).ToString(cul);
}
else if (_key == "EMAILPATTERN") {
var__main_emailpattern = _value.Split(",".ToCharArray());
var__main_iemailanzarray = ((Array) var__main_emailpattern).GetLength(0).ToString(cul);
}
else if (Array.IndexOf(_keys, _key) >= 0) {
((string[]) var__main_inifile)[Array.IndexOf(_keys, _key)] = _value;
}
}
// Runs only after the whole file is read, so the form and page enabling see every value.
__main_fillform();
__main_phonefreigabe();
__main_smsfreigabe();
__main_emailfreigabe();
return "";
} catch (Exception ex) {
ShowError(ex, "__main_iniread");
return "";
}
}
private string __main_mnuphone_click() {
try {
// The chosen panel comes to the front and is the only one left enabled.
__main_panphone.BringToFront();
__main_panstart.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panphone.Enabled = bool.Parse(("true".ToLower(cul)));
__main_pansms.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panemail.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panadvance.Enabled = bool.Parse(("false".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_mnuphone_click");
return "";
}
}
private string __main_mnuemail_click() {
try {
__main_panemail.BringToFront();
__main_panstart.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panphone.Enabled = bool.Parse(("false".ToLower(cul)));
__main_pansms.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panemail.Enabled = bool.Parse(("true".ToLower(cul)));
__main_panadvance.Enabled = bool.Parse(("false".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_mnuemail_click");
return "";
}
}
private string __main_mnuadvance_click() {
try {
__main_panadvance.BringToFront();
__main_panstart.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panphone.Enabled = bool.Parse(("false".ToLower(cul)));
__main_pansms.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panemail.Enabled = bool.Parse(("false".ToLower(cul)));
__main_panadvance.Enabled = bool.Parse(("true".ToLower(cul)));
return "";
} catch (Exception ex) {
ShowError(ex, "__main_mnuadvance_click");
return "";
}
}
private string __main_chkphoneprofile2_click() {
string _chkphoneprofile2_click;
try {
// Checked.ToString gives "True" or "False", so it is lower-cased before the compare. Slot 2 holds
// PHONEPROFILESILENT.
if ((__main_chkphoneprofile2.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[2] = "1";
}
else
{
((string[]) var__main_inifile)[2] = "0";
}
_chkphoneprofile2_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkphoneprofile2_click");
_chkphoneprofile2_click = "";
}
return _chkphoneprofile2_click;
}
private string __main_chkphoneprofile3_click() {
string _chkphoneprofile3_click;
try {
// Slot 3 holds PHONEPROFILEVIBRATE.
if ((__main_chkphoneprofile3.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[3] = "1";
}
else
{
((string[]) var__main_inifile)[3] = "0";
}
_chkphoneprofile3_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkphoneprofile3_click");
_chkphoneprofile3_click = "";
}
return _chkphoneprofile3_click;
}
private string __main_chkemailprofile1_click() {
string _chkemailprofile1_click;
try {
// Slot 12 holds EMAILPROFILENORMAL.
if ((__main_chkemailprofile1.Checked.ToString(cul).ToLower(cul) == "true")) {
((string[]) var__main_inifile)[12] = "1";
}
else
{
((string[]) var__main_inifile)[12] = "0";
}
_chkemailprofile1_click = "";
} catch (Exception ex) {
ShowError(ex, "__main_chkemailprofile1_click");
_chkemailprofile1_click = "";
}
return _chkemailprofile1_click;
}
private string __main_btnemailtest_click() {
try {
// The first press starts the e-mail pattern thread and the second press aborts it.
if (LCompareEqual(var__main_pbemailvibrateend, "true")) {
var__main_pbemailvibrateend = "false";
__main_thread2.Start("Main.ThreadCode4");
}
else
{
// Abort comes before the flag goes back to "true", so the next press starts the pattern again.
__main_thread2.Abort();
var__main_pbemailvibrateend = "true";
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_btnemailtest_click");
return "";
}
}
private string __main_sysstateemail_statechanged() {
string _options = "";
string _vis = "";
try {
// Acts on a new e-mail only: the unread state not "0", e-mail notification on (slot 11) and no
// call being talked. The profile slots are 12 (normal), 13 (silent) and 14 (vibrate).
if (__main_sysstateemail.CurrentState != "0" && LCompareEqual(((string[]) var__main_inifile)[11] ?? "", "1") && __main_sysstatephone.GetState(var__main_csstatetalkingcall) == "False") {
_vis = "false";
var__main_pbprofilevibrate = "false";
// The value is upper-cased, so "*vibrate*" in the registry matches "*VIBRATE*".
switch (__main_reghkcu.GetString(var__main_csregkeyaktiveprofile, "Sound").ToUpper(cul)) {
case "*NONE*":
if (LCompareEqual(((string[]) var__main_inifile)[13] ?? "", "1")) {
_vis = "true";
}
break;
case "*VIBRATE*":
if (LCompareEqual(((string[]) var__main_inifile)[14] ?? "", "1")) {
_vis = "true";
// In the vibrate profile, with slot 14 on, the ringer is switched off for the playing pattern.
__main_sndnotify.SetRingerOff();
}
// Set whenever the profile is vibrate, even if slot 14 is off and nothing plays.
var__main_pbprofilevibrate = "true";
break;
default:
if (LCompareEqual(((string[]) var__main_inifile)[12] ?? "", "1")) {
_vis = "true";
}
break;
}
if (LCompareEqual(_vis, "true")) {
// The old Options value is saved as text before bit 1 is cleared, so the value can be written back
// after the start.
_options = __main_reghkcu.GetInt(var__main_csregkeysms, "Options").ToString(cul);
__main_reghkcu.SetDWordValue(var__main_csregkeysms, "Options", __main_bit.ClearBit((int) Other.GetDoubleFromObject(__main_reghkcu.GetValue(var__main_csregkeysms, "Options")), 1));
__main_thread2.Start("Main.ThreadCode4");
// An empty saved value is written back as 0.
__main_reghkcu.SetDWordValue(var__main_csregkeysms, "Options", (int) (_options == "" ? 0d : Double.Parse(_options, cul)));
}
}
return "";
} catch (Exception ex) {
ShowError(ex, "__main_sysstateemail_statechanged");
return "";
}
}
}
}
