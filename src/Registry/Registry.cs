/*
 * Wraps Windows CE native calls and .NET reflection in plain classes whose methods take and return
 * strings, numbers and arrays. Registry stores a root handle through RootKey. Each method that
 * reads or writes keys and values opens the named subkey relative to that root, makes one or two
 * native calls, and closes the handle before it returns or throws. Door.Object holds one target
 * object and its Type and reads properties, writes properties and runs methods by name, with
 * _Helper converting between script strings and typed values; ObjectArray builds argument arrays
 * and Event relays a control's event to NewEvent. clsNotification saves, changes and restores the
 * ringer sound, Bitwise offers bit and base conversions, and HardWareMe exposes key state queries.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.WindowsCE.Forms;
using System.Reflection;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
namespace Registry
{
    #region Class Registry
    /// <summary>
    /// Only the root handle is kept between calls, so callers pass the subkey path on every call.
    /// Depending on the method, failures are reported as ExternalException, Win32Exception or
    /// ArgumentException.
    /// </summary>
    public class Registry : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// These are the predefined root key handles to pass to RootKey. They are unsigned values,
        /// which is why handles are typed uint throughout.
        /// </summary>
        public const uint rtClassesRoot     = 0x80000000;
        public const uint rtCurrentUser     = 0x80000001;
        public const uint rtLocalMachine    = 0x80000002;
        public const uint rtUsers           = 0x80000003;
        public double DLLVersion            {get {return 2.01;}}

        /// <summary>
        /// RegEnumKeyEx and RegEnumValue return this code once the index passes the last entry;
        /// both enumeration loops stop only on this value.
        /// </summary>
        private const int ERROR_NO_MORE_ITEMS = 259;
        /// <summary>
        /// RootKey is the only place this field is set, and every OpenSubKey call opens relative to
        /// it, so RootKey must be called before any method that opens a key.
        /// </summary>
        private uint m_handle;

        /// <summary>
        /// Passed as dwOptions to RegCreateKeyEx; CreateSubKey uses NonVolatile only.
        /// </summary>
        [Flags]
        private enum RegOptions : int
        {
            NonVolatile     = 0,
            Volatile        = 1,
        }

        /// <summary>
        /// RegCreateKeyEx fills this out value to tell whether the key was created or already
        /// existed.
        /// </summary>
        private enum KeyDisposition : int
        {
            CreatedNewKey = 0x00000001,
            OpenedExistingKey = 0x00000002,
        }

        /// <summary>
        /// Type codes read by RegQueryValueEx and passed to RegSetValueEx. GetValue decodes only
        /// the listed kinds and returns null for any other; GetValueKind prints an unlisted code as
        /// its number, so 11 becomes "11".
        /// </summary>
        private enum RegistryValueKind : int
        {
            Unknown = 0,
            REG_SZ = 1,
            REG_EXPAND_SZ = 2,
            REG_BINARY = 3,
            REG_DWORD = 4,
            REG_MULTI_SZ = 7,
        }

        #region Class P/Invoke Methods
        /// <summary>
        /// Each native entry point returns 0 on success and an error code otherwise. Handles are
        /// passed as uint to match the root constants, and the callers below always pass 0 for the
        /// parameters named with Zero.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegOpenKeyEx(uint hKey, string lpSubKey, int ulOptions, int samDesired, ref uint phkResult);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegCreateKeyEx(uint hKey, string lpSubKey, int lpReserved, string lpClass, RegOptions dwOptions, int samDesired, IntPtr lpSecurityAttributes, ref uint phkResult, ref KeyDisposition lpdwDisposition);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegEnumKeyEx(uint hKey, int iIndex, char[] sKeyName, ref int iKeyNameLen, int iReservedZero, byte[] sClassName, int iClassNameLenZero, int iFiletimeZero);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegEnumValue(uint hKey, int iIndex, char[] sValueName, ref int iValueNameLen, int iReservedZero, int iTypeZero, byte[] byData, int iDataLenZero);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegQueryInfoKey(uint hKey, char[] lpClass, ref int lpcbClass, int reservedZero, out int cSubkey, out int iMaxSubkeyLen, out int lpcbMaxSubkeyClassLen, out int cValueNames, out int iMaxValueNameLen, out int iMaxValueLen, int securityDescriptorZero, int lastWriteTimeZero);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegQueryValueEx(uint hKey, string lpValueName, int lpReserved, ref RegistryValueKind lpType, byte[] lpData, ref int lpcbData);

        /// <summary>
        /// The wide-character export is named explicitly. Data is passed as raw bytes, so each
        /// setter encodes its own value and byte count.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "RegSetValueExW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegSetValueEx(uint hKey, string lpValueName, int lpReserved, RegistryValueKind lpType, byte[] lpData, int lpcbData);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegCloseKey(uint hKey);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegDeleteKey(uint hKey, string keyName);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegDeleteValue(uint hKey, string valueName);

        [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern int RegFlushKey(uint hKey);
        #endregion

        /// <summary>
        /// Only stores the handle, usually one of the rt constants; an invalid handle shows up
        /// later as an ExternalException from OpenSubKey.
        /// </summary>
        public void RootKey(uint Root)
        {
            m_handle        = Root;
        }

        /// <summary>
        /// Closes a handle from OpenSubKey or RegCreateKeyEx and throws ExternalException when
        /// RegCloseKey fails. Callers close before testing the result of their main call, so the
        /// handle is released whether that call succeeded or not.
        /// </summary>
        private void Close(uint handle)
        {
            int retvalue    = RegCloseKey(handle);
            if(retvalue != 0)
                throw new ExternalException("Error closing RegistryKey");
            else
                handle      = 0;
        }

        /// <summary>
        /// SubKey must already exist because it is opened with OpenSubKey. If NewSubKey already
        /// exists, RegCreateKeyEx opens it instead and the call still succeeds. Example: SubKey
        /// "Software" with NewSubKey "App" leaves Software\App under the root.
        /// </summary>
        public void CreateSubKey(string SubKey, string NewSubKey) 
        {
            uint phkResult  = 0;
            // The parent key is opened relative to the root set by RootKey; it is closed before
            // the result is checked, and the new key only when creation succeeds.
            uint thHandle   = OpenSubKey(SubKey);
            KeyDisposition disposition = (KeyDisposition)0;
            RegOptions options = RegOptions.NonVolatile;
            // There is no class name, no security attributes and samDesired is 0; the handle
            // returned in phkResult is needed only so it can be closed.
            int result      = RegCreateKeyEx(thHandle, NewSubKey, 0, null, options, 0, IntPtr.Zero, ref phkResult, ref disposition);
            Close(thHandle);
            
            if (result != 0)
                throw new ExternalException("An error occured creating the registry key.");

            Close(phkResult);
        }

        /// <summary>
        /// Opens name relative to m_handle with options and access both 0 and returns the raw
        /// handle, which the caller owns and must pass to Close. Any nonzero result throws
        /// ExternalException, so every public method fails early when the subkey path does not
        /// exist.
        /// </summary>
        private uint OpenSubKey(string name)
        {
            uint retValue   = 0;
            int retval      = RegOpenKeyEx(m_handle, name, 0, 0, ref retValue);

            if(retval != 0)
                throw new ExternalException("An error occured retrieving the registry key");
            else
                return retValue;
        }

        /// <summary>
        /// Opens SubKey and deletes its child RemoveKey with RegDeleteKey, the same native call
        /// DeleteSubKey makes; the parent handle is closed before the result is tested.
        /// </summary>
        public void DeleteSubKeyTree(string SubKey, string RemoveKey)
        {
            uint regKey     = OpenSubKey(SubKey);
            int result      = RegDeleteKey(regKey, RemoveKey);
            Close(regKey);
            if (result != 0)
                throw new ExternalException("An error occured deleting the registry key.");
        }

        /// <summary>
        /// Deletes RemoveKey under SubKey. A nonzero result from RegDeleteKey, such as for a
        /// missing key, throws ExternalException after the parent handle is closed.
        /// </summary>
        public void DeleteSubKey(string SubKey, string RemoveKey)
        {
            uint regKey     = OpenSubKey(SubKey);
            int result      = RegDeleteKey(regKey, RemoveKey);
            Close(regKey);
            if (result != 0)
                throw new ExternalException("An error occured deleting the registry key.");
        }

        /// <summary>
        /// Enumerates the direct children of SubKey by index from 0 until the call reports no more
        /// items, copying each name out of one shared 256-char buffer, then sorts the names. A key
        /// with no children gives an empty array.
        /// </summary>
        public string[] GetSubKeyNames(string SubKey)
        {
            uint regKey     = OpenSubKey(SubKey);
            int error       = 0;
            ArrayList keys  = new ArrayList();
            int index;
            char[] buffer;
            int length;

            index       = 0;
            buffer      = new char[256];
            length      = buffer.Length;

            error       = RegEnumKeyEx(regKey, index, buffer, ref length, 0, null, 0, 0);

            while(error != ERROR_NO_MORE_ITEMS)
            {
                // Only the first length chars are taken, so leftover chars from a longer earlier
                // name in the buffer are not copied.
                keys.Add(new string(buffer, 0, length));
                index++;
                // length goes in as the buffer size and comes back as the name length. It must be
                // reset before every call, or the next name would be limited to the previous
                // name's length.
                length  = buffer.Length;
                error   = RegEnumKeyEx(regKey, index, buffer, ref length, 0, null, 0, 0);
            }

            Close(regKey);

            // ArrayList.Sort orders the names with the default string comparer of the current
            // culture, not in registry order.
            keys.Sort();
            return (string[]) keys.ToArray(typeof(string));
        }

        /// <summary>
        /// Takes only the child count from RegQueryInfoKey and discards every other output,
        /// including the class name written into a 256-char buffer. The handle is closed on both
        /// paths before returning or throwing.
        /// </summary>
        public int SubKeyCount(string SubKey) 
        {
            uint regKey     = OpenSubKey(SubKey);
            int subKeys, maxSubKeyLen, maxClassLen, values, maxValueNameLen, maxValueLen;
            char[] className = new char[256];
            int classLength = className.Length;
            int retValue    = RegQueryInfoKey(regKey, className, ref classLength, 0, out subKeys, out maxSubKeyLen, out maxClassLen, out values, out maxValueNameLen, out maxValueLen, 0, 0);

            if (retValue == 0)
            {
                Close(regKey);
                return subKeys;
            }
            else
            {
                Close(regKey);
                throw new ExternalException("Error retrieving registry properties");
            }
        }

        /// <summary>
        /// Returns "" instead of null when GetValue finds no value or cannot decode its kind; a
        /// value of another decoded kind, such as a DWORD, makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public string GetString(string SubKey, string ValueName)
        {
            object value    = GetValue(SubKey, ValueName);

            if (value != null)
                return (string) value;
            else
                return "";
        }

        /// <summary>
        /// Only a REG_MULTI_SZ value casts to a string array; a null result passes through as null.
        /// </summary>
        public string[] GetStringsArray(string SubKey, string ValueName)
        {
            return (string[]) GetValue(SubKey, ValueName);
        }

        /// <summary>
        /// Only a REG_BINARY value casts to a byte array; a null result passes through as null.
        /// </summary>
        public byte[] GetBytesArray(string SubKey, string ValueName)
        {
            return (byte[]) GetValue(SubKey, ValueName);
        }

        /// <summary>
        /// Unboxing succeeds for a four-byte REG_DWORD, which GetValue returns as int; a null
        /// result throws NullReferenceException.
        /// </summary>
        public int GetInt(string SubKey, string ValueName)
        {
            return (int) GetValue(SubKey, ValueName);
        }

        /// <summary>
        /// Queries twice. The first call passes a null buffer so RegQueryValueEx reports the kind
        /// and the byte size; the second reads the data into a buffer of exactly that size. The
        /// handle is closed before the bytes are decoded by kind.
        /// </summary>
        public object GetValue(string SubKey, string ValueName)
        {
            RegistryValueKind value = RegistryValueKind.Unknown;
            uint regKey     = OpenSubKey(SubKey);
            int length      = 0;
            byte[] buffer;
            
            int retval      = RegQueryValueEx(regKey, ValueName, 0, ref value, null, ref length);
            
            // When the size query returns 87, the value is treated as absent and null is returned;
            // any other result goes on to the second query.
            if(retval == 87)
            {
                Close(regKey);
                return null;
            }

            buffer      = new byte[length];            
            retval      = RegQueryValueEx(regKey, ValueName, 0, ref value, buffer, ref length);
            
            Close(regKey);

            switch(value)
            {
                case RegistryValueKind.REG_DWORD:
                {
                    // A DWORD is read little-endian, so bytes 2A 00 00 00 give 42. A value shorter
                    // than four bytes returns only its first byte, boxed as byte rather than int.
                    if(length < 4)
                        return buffer[0];
                    else
                        return BitConverter.ToInt32(buffer, 0);
                }
                case RegistryValueKind.REG_SZ:
                case RegistryValueKind.REG_EXPAND_SZ:
                {
                    string str  = System.Text.Encoding.Unicode.GetString(buffer, 0, length);
                    // Registry strings carry a trailing null; cutting at the first '\0' drops it.
                    // Example: a 10-byte buffer "abcd\0" decodes to five chars and returns "abcd";
                    // a string without a null is returned whole.
                    return str.Split(new char[] {'\0'})[0];
                }
                case RegistryValueKind.REG_MULTI_SZ:
                {
                    string str  = System.Text.Encoding.Unicode.GetString(buffer, 0, length);
                    // A multi-string ends with two nulls; everything before them is split on
                    // single nulls. Example: "a\0bc\0\0" gives {"a", "bc"}. Without two nulls the
                    // trailing null is cut, and an empty list ("\0") gives no strings.
                    int end     = str.IndexOf("\0\0", StringComparison.Ordinal);
                    str         = str.Substring(0, end < 0 ? str.TrimEnd('\0').Length : end);
                    return str.Length == 0 ? new string[0] : str.Split(new char[] {'\0'});
                }
                // Binary data comes back as the same buffer the query filled, not a copy.
                case RegistryValueKind.REG_BINARY:
                {
                    return buffer;
                }
                default:
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Makes only the size query and returns the kind's enum name, such as "REG_DWORD". A
        /// nonzero result throws Win32Exception carrying the last native error code.
        /// </summary>
        public string GetValueKind(string SubKey, string ValueName)
        {
            uint regKey     = OpenSubKey(SubKey);
            RegistryValueKind valueKind = RegistryValueKind.Unknown;
            int length      = 0;
            int retvalue    = RegQueryValueEx(regKey, ValueName, 0, ref valueKind, null, ref length);
            
            Close(regKey);

            if(retvalue != 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), "Error retrieving value type");
            else
                return valueKind.ToString();

        }

        /// <summary>
        /// Writes Value as REG_SZ in UTF-16 with a null appended, so the byte count includes the
        /// terminator: "ab" becomes 6 bytes. A null Value is written as the terminator alone,
        /// because string concatenation treats null as empty.
        /// </summary>
        public void SetStringValue(string SubKey, string ValueName, string Value)
        {
            RegistryValueKind kind  = RegistryValueKind.REG_SZ;
            byte[] data             = System.Text.Encoding.Unicode.GetBytes(Value + '\0');
            int length              = data.Length;
            uint regKey             = OpenSubKey(SubKey);
            int retvalue            = RegSetValueEx(regKey, ValueName, 0, kind, data, length);
            
            Close(regKey);
     
            if(retvalue != 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), "Error writing to the RegistryKey");
        }

        /// <summary>
        /// Casting to uint only selects the four-byte overload and leaves the bits unchanged, so -1
        /// is stored as FF FF FF FF and reads back through GetValue as -1.
        /// </summary>
        public void SetDWordValue(string SubKey, string ValueName, int Value)
        {
            RegistryValueKind kind  = RegistryValueKind.REG_DWORD;
            byte[] data             = BitConverter.GetBytes((uint)Value);
            int length              = data.Length;
            uint regKey             = OpenSubKey(SubKey);
            int retvalue            = RegSetValueEx(regKey, ValueName, 0, kind, data, length);
            
            Close(regKey);
            
            if(retvalue != 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), "Error writing to the RegistryKey");

        }

        /// <summary>
        /// Stores the array as REG_BINARY with its full length. Length is read before the key is
        /// opened, so a null array throws before any native call.
        /// </summary>
        public void SetBinaryValue(string SubKey, string ValueName, byte[] Value)
        {
            RegistryValueKind kind  = RegistryValueKind.REG_BINARY;
            byte[] data             = Value;
            int length              = data.Length;
            uint regKey             = OpenSubKey(SubKey);
            int retvalue            = RegSetValueEx(regKey, ValueName, 0, kind, data, length);

            Close(regKey);

            if(retvalue != 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), "Error writing to the RegistryKey");
        }

        /// <summary>
        /// Builds the REG_MULTI_SZ layout: each string followed by a null, then one more null.
        /// Example: {"a", "bc"} gives "a\0bc\0\0", 14 bytes. An empty array gives a single null,
        /// which GetValue reads back as an empty array.
        /// </summary>
        public void SetMultiStringValue(string SubKey, string ValueName, string[] Value)
        {
            RegistryValueKind kind  = RegistryValueKind.REG_MULTI_SZ;
            byte[] data;
            
            StringBuilder sb        = new StringBuilder();
            foreach(string str in Value)
            {
                sb.Append(str + '\0');
            }
            sb.Append('\0');

            data                    = System.Text.Encoding.Unicode.GetBytes(sb.ToString());
            int length              = data.Length;
            uint regKey             = OpenSubKey(SubKey);
            int retvalue            = RegSetValueEx(regKey, ValueName, 0, kind, data, length);

            Close(regKey);

            if(retvalue != 0)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error(), "Error writing to the RegistryKey");
        }
        /// <summary>
        /// Removes ValueName from SubKey; the handle is closed before the result is checked.
        /// </summary>
        public void DeleteValue(string SubKey, string ValueName)
        {
            uint regKey = OpenSubKey(SubKey);
            int retvalue = RegDeleteValue(regKey, ValueName);
            Close(regKey);

          // Any failure of the delete is reported, a missing value among them.
          if(retvalue != 0)
                throw new ArgumentException("name is not a valid reference to a value (and throwOnMissingValue is true) or name is null");
        }

        /// <summary>
        /// Uses the same index loop, buffer reset and sort as GetSubKeyNames; only names are
        /// requested, not types or data.
        /// </summary>
        public string[] GetValueNames(string SubKey)
        {
            uint regKey     = OpenSubKey(SubKey);
            int error       = 0;
            ArrayList keys  = new ArrayList();
            int index;
            char[] buffer;
            int length;

            index       = 0;
            buffer      = new char[256];
            length      = buffer.Length;

            error       = RegEnumValue(regKey, index, buffer, ref length, 0, 0, null, 0);

            while(error != ERROR_NO_MORE_ITEMS)
            {
                keys.Add(new string(buffer, 0, length));
                index++;
                length  = buffer.Length;
                error   = RegEnumValue(regKey, index, buffer, ref length, 0, 0, null, 0);
            }

            Close(regKey);

            keys.Sort();
            return (string[])keys.ToArray(typeof(string));
        }

        /// <summary>
        /// Makes the same RegQueryInfoKey call as SubKeyCount but returns the value count instead
        /// of the child count.
        /// </summary>
        public int ValueCount(string SubKey)
        {
            uint regKey     = OpenSubKey(SubKey);
            int subKeys, maxSubKeyLen, maxClassLen, values, maxValueNameLen, maxValueLen;
            char[] className = new char[256];
            int classLength = className.Length;
            int retValue    = RegQueryInfoKey(regKey, className, ref classLength, 0, out subKeys, out maxSubKeyLen, out maxClassLen, out values, out maxValueNameLen, out maxValueLen, 0, 0);

            if (retValue == 0)
            {
                Close(regKey);
                return values;
            }
            else
            {
                Close(regKey);
                throw new ExternalException("Error retrieving registry properties");
            }
        }

        /// <summary>
        /// Has nothing to release, because every method closes the handles it opened before
        /// returning.
        /// </summary>
        public void Dispose()
        {
        }
    }
    #endregion
}
namespace Door
{
    #region Class DoorObject
    /// <summary>
    /// Holds one target object o and its Type ot. Every property and method call below works
    /// through ot by reflection, so Value, CreateNew, FromControl or FromLibrary must set both
    /// before use.
    /// </summary>
    public class Object
    {
        private object o;
        private Type ot;
        public double DLLVersion{get{return 1.1;}}

        /// <summary>
        /// Shared by all instances and overwritten by every constructor call. Each holds ", " plus
        /// an assembly's full name, so it can be appended to a type name to form the
        /// assembly-qualified name that Type.GetType in CreateNew and RunMethod accepts.
        /// </summary>
        public static string System_Data;
        public static string System_Windows_Forms;
        public static string System_Windows_Forms_Datagrid;
        public static string System_Drawing;
        public static string System_NS;

        /// <summary>
        /// Each assembly name is read through a type defined in that assembly, so no version text
        /// is written out. The DataGrid name is set only when InitializeDataGrid is true; otherwise
        /// it keeps whatever an earlier instance stored, or null.
        /// </summary>
        public Object(bool InitializeDataGrid)
        {
            //Initialize the name of the assembly that contains the shared .net
            //framework librarys
            System_NS           = ", " + typeof(System.UriComponents).Assembly.FullName;

            //Initialize the name of the .NET CF System.Data assembly
            System_Data         = ", " + typeof(System.Data.AcceptRejectRule).Assembly.FullName;

            //Initialize the name of the .NET CF System.Drawing assembly
            System_Drawing      = ", " + typeof(System.Drawing.ContentAlignment).Assembly.FullName;

            //Initialize the name of the .NET CF System.Windows.Forms assembly
            System_Windows_Forms = ", " + typeof(System.Windows.Forms.BorderStyle).Assembly.FullName;
            
            //Initialize the name of the .NET CF System.Windows.Forms.Datagrid assembly
            if(InitializeDataGrid)
            {
                // Creating a DataGridTableStyle gives an instance whose type leads to the assembly
                // that defines it.
                System.Windows.Forms.DataGridTableStyle ds = new System.Windows.Forms.DataGridTableStyle();
                System_Windows_Forms_Datagrid = ", " + ds.GetType().Assembly.FullName;
            }
        }

        /// <summary>
        /// Setting Value also records its runtime type. A null value throws NullReferenceException
        /// from GetType after o is already null, and ot keeps the old type.
        /// </summary>
        public object Value
        {
            get{return o;}
            set 
            {
                o   = value;
                ot  = o.GetType();
            }
        }

        /// <summary>
        /// Resolves Type by name, throwing when it is not found, and runs its public parameterless
        /// constructor. A type without such a constructor leaves o null while ot still names the
        /// type.
        /// </summary>
        public void CreateNew(string Type)
        {
            ot                      = System.Type.GetType(Type, true);
            ConstructorInfo cInfo   = ot.GetConstructor(new Type[] {});
            
            if(cInfo == null)
                o                   = null;
            else
                o                   = cInfo.Invoke(null);
        }

        /// <summary>
        /// The constructor is chosen by the exact runtime types of Args, so an int argument does
        /// not match a long parameter. A null element throws when its type is read, and a missing
        /// constructor throws when Invoke is called on the null result.
        /// </summary>
        public void CreateNew(string Type, object[] Args)
        {
            Type type = System.Type.GetType(Type, true);

            Type[] args = new Type[Args.Length];
            for(int i = 0; i < Args.Length; i++)
            {
                args[i]             = Args[i].GetType();
            }

            ConstructorInfo cInfo   = type.GetConstructor(args);
            
            o                       = cInfo.Invoke(Args);
            ot                      = o.GetType();
        }

        /// <summary>
        /// Wraps an existing control; ot comes from the runtime type, so a derived control exposes
        /// its own members.
        /// </summary>
        public void FromControl(Control Control)
        {
            o                       = Control;
            ot                      = o.GetType();
        }

        /// <summary>
        /// Example: ObjectName "Main.Btn1" becomes "_main_btn1". If B4PObject2 has that key, the
        /// entry's public field control is read, then that object's field Object; otherwise the
        /// entry under "__main_btn1" is used. FieldName is then read from the found object at any
        /// visibility and becomes the target.
        /// </summary>
        public void FromLibrary(string ObjectName, string FieldName, Hashtable B4PObject2)
        {
	       //For inline C# we have to forwardly declare a class that specifically refers to our object, but
	       //directly equated with an underscore instead of a dot, ex. to reference an object in B4P we say E1.F.Obj 
	       //in inline C# we would need to say it as Your_Object.E1_F_Obj, however if you had the forward class declaration
	       //We would be able to say Your_Object.E1_F_Obj.Obj
	    
            if(ObjectName.IndexOf(".") > -1)
                ObjectName      = "_" + ObjectName.Replace(".", "_");
            else
                throw new Exception("ObjectName must start with the module name.\nExample: Main." + ObjectName) ;

            // Keys are looked up in lower case, so the name given matches regardless of case.
            ObjectName          = ObjectName.ToLower();

            object obj          = B4PObject2[ObjectName];
            if(obj != null)
            {
                obj             = obj.GetType().GetField("control").GetValue(obj);
            obj = obj.GetType().GetField("Object").GetValue(obj);
	    }
            else
                obj             = B4PObject2["_" + ObjectName];


            // If FieldName is not found, GetField returns null and the call throws
            // NullReferenceException.
            obj                 = obj.GetType().GetField(FieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);

            o                   = obj;
            ot                  = o.GetType();
        }
        /// <summary>
        /// Passes index 0, which is ignored unless the getter takes one parameter.
        /// </summary>
        public object GetProperty(string Property)
        {
            return GetProperty(Property, 0);
        }

        /// <summary>
        /// Searches public instance and static properties, then calls the getter with Index only
        /// when it takes exactly one parameter; enum results come back as their names through
        /// ToScriptValue. If no property matches, pInfo stays null and requesting its getter
        /// throws.
        /// </summary>
        public object GetProperty(string Property, int Index)
        {
            Type ct             = ot;
            PropertyInfo pInfo  = null;
            
            try
            {
                pInfo           = ct.GetProperty(Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);   
            }
            catch(AmbiguousMatchException)
            {
                //the anomoly to this is that the Engine does indeed allow multiple
                //overloads of the same method, however it does break when you
                //increase the visibility level of that method up to the base
                //class level of Control, this because at that level both methods
                //are now equal and the default to get the one method is currently not working correctly.
                PropertyInfo[] pInfos = ct.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        
                // Takes the first property with exactly this name, in the order GetProperties
                // returns them.
                foreach(PropertyInfo p in pInfos)
                {
                    if(p.Name == Property)
                    {
                        pInfo = p;
                        break;
                    }
                }
            }

            MethodInfo mInfo    = pInfo.GetGetMethod();
        
            if(mInfo.GetParameters().GetLength(0) == 1)
                return _Helper.ToScriptValue(pInfo.GetValue(o, new object[] {Index}));
            else
                return _Helper.ToScriptValue(pInfo.GetValue(o, null));
        }

        /// <summary>
        /// Forwards the string as an object so FromScriptValue converts it to the property's type.
        /// </summary>
        public void SetProperty(string Property, string Value)
        {
            SetProperty(Property, (object)Value);
        }

        /// <summary>
        /// Converts Value to the property's declared type before setting it with no index: for
        /// example "red" becomes a matching enum member, case-insensitively, and "12" becomes 12
        /// for an int property.
        /// </summary>
        public void SetProperty(string Property, object Value)
        {
        
            Type ct             = ot;
            PropertyInfo pInfo  = ct.GetProperty(Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                
            Type pt             = pInfo.PropertyType;
            
            object oValue       = _Helper.FromScriptValue(Value, pt);
        
            pInfo.SetValue(o, oValue, null);
        }

        /// <summary>
        /// Forwards the string so it is converted like the non-indexed form.
        /// </summary>
        public void SetProperty(string Property, string Value, int Index)
        {
            SetProperty(Property, (object)Value, Index);
        }

        /// <summary>
        /// Same conversion as the non-indexed SetProperty, with Index passed as the single indexer
        /// argument.
        /// </summary>
        public void SetProperty(string Property, object Value, int Index)
        {

            Type ct             = ot;
            PropertyInfo pInfo  = ct.GetProperty(Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);

                
            Type pt             = pInfo.PropertyType;

            object oValue       = _Helper.FromScriptValue(Value, pt);


            pInfo.SetValue(o, oValue, new object[] {Index});
        }

        /// <summary>
        /// Runs a public method that takes no parameters.
        /// </summary>
        public object RunMethod(string Method)
        {
            return RunMethod(Method, null);
        }

        /// <summary>
        /// Type1 is a type name resolved with Type.GetType, such as "System.Int32". Arg1 is
        /// converted to that type, so the converted value's runtime type selects the overload.
        /// </summary>
        public object RunMethod(string Method, string Arg1, string Type1)
        {
            return RunMethod(Method, new object[] {_Helper.FromScriptValue(Arg1, System.Type.GetType(Type1, true))});
        }
        
        /// <summary>
        /// Converts each argument with its own type name, then picks the overload the same way as
        /// the one-argument form.
        /// </summary>
        public object RunMethod(string Method, string Arg1, string Type1, string Arg2, string Type2)
        {
            return RunMethod(Method, new object[] {_Helper.FromScriptValue(Arg1, System.Type.GetType(Type1, true)),
                _Helper.FromScriptValue(Arg2, System.Type.GetType(Type2, true))});
        }

        /// <summary>
        /// Picks the public method whose parameter types equal the runtime types of Args and
        /// invokes it on o; null Args means no parameters. A null result is returned as "", so a
        /// void method and a null return look the same to the caller.
        /// </summary>
        public object RunMethod(string Method, object[] Args)
        {
            object oValue;
            
            if(Args != null)
            {
                Type[] args = new Type[Args.Length];
                for(int i = 0; i < Args.Length; i++)
                {
                    args[i] = Args[i].GetType();
                }

                MethodInfo mInfo    = ot.GetMethod(Method, args);
                oValue              = mInfo.Invoke(o, Args);
            }
            else
            {
                Type[] args2        = new Type[] {};
                MethodInfo mInfo    = ot.GetMethod(Method, args2);
                oValue              = mInfo.Invoke(o, null);
            }

            if(oValue == null)
                return "";
            else
                return oValue;          
        }
    }
    #endregion
    #region Class DoorObjectArray
    /// <summary>
    /// Fixed-size argument array filled slot by slot. Value hands out the array itself, so later
    /// SetValue calls change an array a caller already holds.
    /// </summary>
    public class ObjectArray
    {
        private object[] o;

        public ObjectArray(int Size)
        {
            o                       = new object[Size];
        }

        /// <summary>
        /// Converts the string to the named type before storing it: "3" with "System.Int32" stores
        /// the int 3, which lets RunMethod match a method by parameter types.
        /// </summary>
        public void SetValue(int Index, string Value, string Type)
        {
            o[Index]                = _Helper.FromScriptValue(Value, System.Type.GetType(Type, true));
        }

        public void SetObject(int Index, object Object)
        {
            o[Index]                = Object;
        }

        public object Get(int Index)
        {
            return o[Index];
        }

        public object[] Value
        {
            get {return o;}
            set {o = value;}
        }
    }
    #endregion
    #region Class DoorEvent
    /// <summary>
    /// Subscribes one handler to a named event of any object and relays each firing to NewEvent,
    /// storing the event argument in Data first. Dispose detaches that handler from the source and
    /// drops all NewEvent subscribers.
    /// </summary>
    public class Event  : IDisposable
    {
        /// <summary>
        /// Passed as the sender of NewEvent: this instance and the fixed string "NewEvent".
        /// </summary>
        private object[] eventObject;
        private EventHandler newEvent;
        private object args;
        private object source;
        private EventInfo eInfo;
        private Delegate handler;

        /// <summary>
        /// The accessors are synchronized, so adding and removing subscribers lock on the instance.
        /// </summary>
        public event EventHandler NewEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {   newEvent += value;}

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {   newEvent -= value;}
        }

        /// <summary>
        /// Finds the event by name, ignoring case, then takes the delegate for its handler type
        /// from the table; all six delegates wrap the one eventHandler method. A handler type not
        /// in the table throws KeyNotFoundException, and a name that matches no event throws when
        /// eInfo is first used.
        /// </summary>
        public Event(object Object, string Event)
        {
            eventObject             = new object[] {this, "NewEvent"};

            source                  = Object;
            eInfo                   = Object.GetType().GetEvent(Event, BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            
            Dictionary<Type, Delegate> newDelegate = new Dictionary<Type, Delegate>(16);
            newDelegate.Add(typeof(System.ComponentModel.CancelEventHandler), new System.ComponentModel.CancelEventHandler(eventHandler));
            newDelegate.Add(typeof(System.EventHandler), new System.EventHandler(eventHandler));       
            newDelegate.Add(typeof(System.Windows.Forms.KeyEventHandler), new System.Windows.Forms.KeyEventHandler(eventHandler));
            newDelegate.Add(typeof(System.Windows.Forms.KeyPressEventHandler), new System.Windows.Forms.KeyPressEventHandler(eventHandler));
            newDelegate.Add(typeof(System.Windows.Forms.MouseEventHandler), new System.Windows.Forms.MouseEventHandler(eventHandler));
            newDelegate.Add(typeof(System.Windows.Forms.PaintEventHandler), new System.Windows.Forms.PaintEventHandler(eventHandler));   
            handler                 = newDelegate[eInfo.EventHandlerType];
            eInfo.AddEventHandler(Object, handler);
        }

        public object Data
        {
            get {return args;}
        }
       
        /// <summary>
        /// Stores the event argument before raising NewEvent, so subscribers can read it through
        /// Data during the callback. NewEvent gets eventObject as sender and null as its arguments.
        /// </summary>
        private void eventHandler(object sender, object e)
        {
            args                    = e;
            if(newEvent != null)
                newEvent(eventObject, null);
        }

        /// <summary>
        /// Detaches with the same source and delegate the constructor attached, which the fields
        /// keep for this call.
        /// </summary>
        public void Dispose()
        {
            newEvent = null;
            eInfo.RemoveEventHandler(source, handler);
        }
    }
    #endregion
    #region Helper Class
    /// <summary>
    /// Converts between script form and .NET types using the en-US culture without user overrides,
    /// so numbers always parse with '.' as the decimal separator, whatever the device settings.
    /// </summary>
    public static class _Helper
    {
        static CultureInfo cul      = new CultureInfo("en-US", false);
    
        public static object ToScriptValue(object o)
        {
            // Enum values are returned by name so script code receives plain strings; null is
            // returned as it is.
            if(o is Enum)
                return ((Enum)o).ToString();
            else
                return o;
        }

        /// <summary>
        /// Converts only strings; other objects are returned unchanged, as are strings whose target
        /// type is not string, char, an enum, bool or a primitive. Numbers go through double: "3.7"
        /// to int gives 4 and "2.5" to int gives 2, since Convert rounds half to even. An empty
        /// string for char throws IndexOutOfRangeException.
        /// </summary>
        public static object FromScriptValue(object o, Type t)
        {
            if(o is string)
            {
                if(t == typeof(string))
                    return o;
                else if(t == typeof(char))
                    return ((string)o)[0];                
                else if(t.IsEnum)
                    return Enum.Parse(t, (string)o, true);
                else if(t == typeof(bool))
                    return bool.Parse(((string)o).ToLower(cul));
                else if (t.IsPrimitive)
                {
                    double d    = double.Parse((string)o, cul);       
                    return Convert.ChangeType(d, t, cul);
                }
            }

            return o;
        }
    }
    #endregion
}
#region Class clsNotification
/// <summary>
/// Changes the sound setting for SoundEvent.All. Each public method returns 0 when the native call
/// returns 0 and 1 otherwise. SaveSound must run before RestoreSound, which writes back whatever
/// mOldSoundFileInfo holds, the default struct if nothing was saved.
/// </summary>
public class clsNotification
{
    /// <summary>
    /// All is 0 and each later member counts up by one; these are the values passed to SndSetSound
    /// and SndGetSound.
    /// </summary>
    enum SoundEvent : int
  {
    All         = 0,
    RingLine1,
    RingLine2,
    KnownCallerLine1,
    RoamingLine1,
    RingVoip,
  }

  enum SoundType
  {
    On          = 0,
    File,
    Vibrate,
    None
  }
  /// <summary>
  /// Marshalled by value with two fixed 260-character string fields and the sound type. The three
  /// SetRinger methods set only SstType and leave both strings unset.
  /// </summary>
  struct SNDFILEINFO
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string szPathNameNative;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string szDisplayNameNative;
    public SoundType SstType;
  }
    #region P/Invoke Methodes
    [DllImport("aygshell.dll", SetLastError = true)]
    static extern uint SndSetSound(SoundEvent seSoundEvent, ref SNDFILEINFO pSoundFileInfo, bool fSuppressUI);

    [DllImport("aygshell.dll", SetLastError = true)]
    static extern uint SndGetSound(SoundEvent seSoundEvent, ref SNDFILEINFO pSoundFileInfo);
    #endregion
  #region Global Vars
  /// <summary>
  /// SaveSound fills this and RestoreSound writes it back. It belongs to the instance, so both
  /// calls must be made on the same object.
  /// </summary>
  SNDFILEINFO mOldSoundFileInfo = new SNDFILEINFO();
  #endregion
  /// <summary>
  /// Sets every sound event to vibrate, with the UI suppressed.
  /// </summary>
  public int SetRingerVibrate()
  {
      uint result               = 0;
      SNDFILEINFO pSoundFileInfo= new SNDFILEINFO();
              
      pSoundFileInfo.SstType    = SoundType.Vibrate;
      
      result                    = SndSetSound(SoundEvent.All, ref pSoundFileInfo, true);

      if(result != 0) 
          return 1;
      else
          return 0;

  }
  /// <summary>
  /// Sets every sound event to no sound, with the UI suppressed.
  /// </summary>
  public int SetRingerOff()
  {
       uint result              = 0;
       SNDFILEINFO pSoundFileInfo= new SNDFILEINFO();
      
       pSoundFileInfo.SstType   = SoundType.None;
    
       result                   = SndSetSound(SoundEvent.All, ref pSoundFileInfo, true);

       if(result != 0) 
           return 1;
        else
            return 0;
  }

  /// <summary>
  /// Sets every sound event to the On type, with no file path given and the UI suppressed.
  /// </summary>
  public int SetRingerOn()
  {
      uint result               = 0;
      SNDFILEINFO pSoundFileInfo= new SNDFILEINFO();
      
      pSoundFileInfo.SstType    = SoundType.On;
    
      result                    = SndSetSound(SoundEvent.All, ref pSoundFileInfo, true);

       if(result != 0) 
           return 1;
       else
           return 0;
  }

  /// <summary>
  /// Reads the current setting into mOldSoundFileInfo by reference.
  /// </summary>
  public int SaveSound()
  {
      uint result               = SndGetSound(SoundEvent.All, ref mOldSoundFileInfo);

      if(result != 0) 
          return 1;
      else
          return 0;
  }

  public int RestoreSound()
  {
      uint result               = SndSetSound(SoundEvent.All, ref mOldSoundFileInfo, true);

      if(result != 0) 
          return 1;
      else
          return 0;
  }
}
#endregion
#region Class Bitwise
namespace Bitwise
{
    /// <summary>
    /// Encoding e is used only by BytesToString and StringToBytes. It defaults to UTF-8; the other
    /// constructor takes a code page number, and Encoding.GetEncoding throws for an unknown one.
    /// </summary>
    public class Bitwise
    {
        private Encoding e;
        public Bitwise()
        {
            e           = Encoding.UTF8;
        }
        public Bitwise(int CodePage)
        {
            e           = Encoding.GetEncoding(CodePage);
        }
        public double DLLVersion{get{return 1.2;}}
        #region Not
        /// <summary>
        /// The int and uint overloads produce the same bits and differ only in how the result reads
        /// as a number: Complement(0) is -1 as int and 4294967295 as uint.
        /// </summary>
        public int XOR(int a, int b)
        {
            return a ^ b;
        }
        public int AND(int a, int b)
        {
            return a & b;
        }
        public int OR(int a, int b)
        {
            return a | b;
        }
        public int Complement(int a)
        {
            return ~a;
        }
        public uint XOR(uint a, uint b)
        {
            return a ^ b;
        }

        public uint AND(uint a, uint b)
        {
            return a & b;
        }
        public uint OR(uint a, uint b)
        {
            return a | b;
        }
        public uint Complement(uint a)
        {
            return ~a;
        }
        #endregion
        /// <summary>
        /// Parses with no 0x prefix and reads up to eight digits as two's complement, so "ffffffff"
        /// gives -1; HexToDec2 gives 4294967295 for the same text.
        /// </summary>
        public int HexToDec(string HexNumber)
        {
            return int.Parse(HexNumber, NumberStyles.HexNumber);
        }
        /// <summary>
        /// Lower-case digits with no prefix or padding: 255 gives "ff" and -1 gives "ffffffff".
        /// </summary>
        public string DecToHex(int DecNumber)
        {
            return DecNumber.ToString("x");
        }
        public uint HexToDec2(string HexNumber)
        {
            return uint.Parse(HexNumber, NumberStyles.HexNumber);
        }
        public string DecToHex(uint DecNumber)
        {
            return DecNumber.ToString("x");
        }
        /// <summary>
        /// Index and Count are byte positions in Buffer.
        /// </summary>
        public string BytesToString(byte[] Buffer, int Index, int Count)
        {
            return e.GetString(Buffer, Index, Count);
        }
        /// <summary>
        /// Index and Count are character positions in String, so the byte count depends on the
        /// encoding: with UTF-8, one 'é' gives two bytes.
        /// </summary>
        public byte[] StringToBytes(string String, int Index, int Count)
        {
            return e.GetBytes(String.ToCharArray(), Index, Count);
        }
        #region Shifting
        /// <summary>
        /// C# keeps only the low five bits of the shift count, so Count 32 shifts by 0 and Count 33
        /// by 1. ShiftRight on int copies the sign bit, so -8 gives -4, while the uint form fills
        /// with zeros.
        /// </summary>
        public int ShiftLeft(int Number, int Count)
        {
            return Number << Count;
        }
        public int ShiftRight(int Number, int Count)
        {
            return Number >> Count;
        }
        public uint ShiftLeft(uint Number, int Count)
        {
            return Number << Count;
        }
        public uint ShiftRight(uint Number, int Count)
        {
            return Number >> Count;
        }
        #endregion

        /// <summary>
        /// Always returns 32 characters, highest bit first: 5 gives 29 zeros then "101", and -1
        /// gives 32 ones.
        /// </summary>
        public string DecToBin(int Number)
      {
          System.Collections.BitArray myBA      = new System.Collections.BitArray(new int[] {Number});
          System.Text.StringBuilder sb          = new System.Text.StringBuilder(myBA.Length); 

          for ( int i = myBA.Length-1; i >= 0; i-- )
          {
              sb.Append(myBA[i] ? "1" : "0");
          }
          return sb.ToString();
      }

      /// <summary>
      /// Reads at most the first 32 characters, with the last of them as bit 0; any character other
      /// than '1' counts as 0. "101" gives 5, and 32 ones give -1 because the top bit wraps into
      /// the sign.
      /// </summary>
      public int BinToDec(string BinaryNumber)
      {
          int val   = 0;
          int valb  = 1;

          for(int i = Math.Min(32, BinaryNumber.Length) - 1; i >= 0; i--)
          {
              if(BinaryNumber[i] == '1')
                  val       += valb;
              
              valb        <<= 1;
          }

          return val;
      }

      /// <summary>
      /// The bits come from the four little-endian bytes, so BitArray index 0 is the lowest bit,
      /// and the loop prints the highest first, 32 characters in all.
      /// </summary>
      public string DecToBin(uint Number)
      {
          byte[] intBytes = BitConverter.GetBytes(Number);
          BitArray myBA   = new BitArray(intBytes);     
          StringBuilder sb= new StringBuilder(myBA.Length); 

          for ( int i = myBA.Length-1; i >= 0; i-- )
          {
              sb.Append(myBA[i] ? "1" : "0");
          }
          return sb.ToString();
      }

      /// <summary>
      /// Same reading rules as BinToDec but with unsigned arithmetic, so 32 ones give 4294967295.
      /// </summary>
      public uint BinToDec2(string BinaryNumber)
      {
          uint val      = 0;
          uint valb     = 1;

          for(int i = Math.Min(32, BinaryNumber.Length) - 1; i >= 0; i--)
          {
              if(BinaryNumber[i] == '1')
                  val   += valb;
              
              valb    <<= 1;
          }

          return val;
      }
      /// <summary>
      /// The shift keeps Bit within 0 to 31; SetBit(0, 31) gives int.MinValue here and 2147483648
      /// in the uint form.
      /// </summary>
      public int SetBit(int Number, int Bit)
      {
          return Number | (1 << Bit);
      }
      public uint SetBit(uint Number, int Bit)
      {
          return (uint)(Number | (uint)(1 << Bit));
      }

      /// <summary>
      /// Clears one bit: ClearBit(7, 1) gives 5.
      /// </summary>
      public int ClearBit(int Number, int Bit)
      {
          return Number & ~(1 << Bit);
      }
      /// <summary>
      /// uint &amp; int widens both sides to long; the negative mask keeps its high bits set, so
      /// casting back to uint clears only the chosen bit.
      /// </summary>
      public uint ClearBit(uint Number, int Bit)
      {
          return (uint)(Number & ~(1 << Bit));
      }
      /// <summary>
      /// True only when the bit is set: GetBit(5, 2) is true and GetBit(5, 1) is false.
      /// </summary>
      public bool GetBit(int Number, int Bit)
      {
          int checkbit      = 1 << Bit;

          if((Number & checkbit) == checkbit)
              return true;
          else
              return false;
      }

      public bool GetBit(uint Number, int Bit)
      {
          uint checkbit     = (uint)(1 << Bit);

          if((Number & checkbit) == checkbit)
              return true;
          else
              return false;  
      }
   }
}
#endregion
/// <summary>
/// A Library to give the user access to the following buttons
/// Hardware side or top key5
/// Hardware side or top key1
/// Hardware side or top key2
/// Hardware side or top key3
/// Hardware side or top key4
/// Hardware side or top key6
/// Example: 
/// Sub Button_KeyDown(EventName As String, KeyCode As Int, KeyData As Object)
///   Dim kb As Int
///
///   If H.GetAsyncKeyStateMe(KeyCode) = -32768 Then 'Safety check, because of the logic of this key
///       kb = H.GetKeyStateMe(KeyCode)               'The async state becomes false after the key is pressed
///   Else                                            'But remains true for the rest of the machines existence *Yeah...Odd...
///       kb = H.GetAsyncKeyStateMe(KeyCode) 
///   End If
///   TextArea1.Text = kb
/// End Sub
/// 
/// Sub Main_PreviewKeyDown(EventName As String, PreviewKeyDownEventArgs As Object)
///  Select KeyEventArgs(PreviewKeyDownEventArgs(1)).KeyCode       'This is how we get the keycode out on a textbox event
///      Case 113                                               'If it is equal to the key return
///          Button1_KeyDown(EventName, 113, PreviewKeyDownEventArgs(1)) 'Call the button call
///          PreviewKeyDownEventArgs(0) = True                 'Tell the textbox not to process this key event
///  End Select                                                'End the select statement
/// End Sub
/// For \Program Files\HardWareMe.zip
/// </summary>
namespace System
{
    /// <summary>
    /// Exposes key codes as public fields and passes any key code straight to the native key state
    /// functions, returning their raw int result.
    /// </summary>
    public class HardWareMe
    {
        public double DLLVersion{get{return 0.1;}}

        /// <summary>
        /// Key code values for callers to pass to the two query methods; they are ordinary instance
        /// fields, so callers can change them.
        /// </summary>
        public int VKTBACK              = 0x08;
        public int VKTACTION            = 0x0D;
        public int VKTLEFT              = 0x25;
        public int VKTUP                = 0x26;
        public int VKTRIGHT             = 0x27;
        public int VKTDOWN              = 0x28;

        public int VKTHOME              = 0x5B;
        public int VKTSOFT1             = 0x70;
        public int VKTSOFT2             = 0x71;
        public int VKTTALK              = 0x72;
        public int VKTEND               = 0x73;

        public int VKTVOLUMEUP          = 0x75;
        public int VKTVOLUMEDOWN        = 0x76;
        public int VKTSTAR              = 0x77;
        public int VKTPOUND             = 0x78;
        public int VKTRECORD            = 0x79;
        public int VKSYMBOL             = 0x7A;
        public int VKENDALLDATACALLS    = 0x7E;
        public int VKTSPEAKERPHONETOGGLE= 0x7F;
        public int VKTFLIP              = 0x80;
        public int VKTPOWER             = 0x81;
        public int VKREDKEY             = 0x82;
        public int VKROCKER             = 0x83;
        public int VKDPAD               = 0x84;
        public int VKKEYLOCK            = 0x85;
        public int VKACTION             = 0x86;
        public int VKVOICEDIAL          = 0x87;
        
        [DllImport("coredll.dll")]
        private static extern int GetAsyncKeyState(int vkey);

        /// <summary>
        /// Returns GetAsyncKeyState's raw result unchanged, leaving the caller to read its bits.
        /// </summary>
        public int GetAsyncKeyStateMe(int key)
        {
            return GetAsyncKeyState(key);
        }
        
        [DllImport("coredll.dll")]
        private static extern int GetKeyState(int vkey);

        /// <summary>
        /// Returns GetKeyState's raw result unchanged, leaving the caller to read its bits.
        /// </summary>
        public int GetKeyStateMe(int key)
        {
            return GetKeyState(key);
        }
    }
}
