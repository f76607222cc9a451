using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using Dbasic;

namespace Threading{
	/// <summary>
	/// Runs one host sub at a time on its own thread. The sub is looked up by name in the host's
	/// htSubs table.
	/// </summary>
	public class Thread: IDisposable{
		#region decls
		public static double version = 2.00;

		private object[] eventObject;
		#endregion



		#region members
		private object b4pobj;
		private Hashtable htSubs;
		private string ThreadSub;
		private System.Threading.Thread B4Pthread;
		private bool legacy;
		private string prefix;

		private CultureInfo cul = new CultureInfo("en-US", false);
		private bool background = true;
		private bool running = false;
		private ThreadPriority priority = ThreadPriority.Normal;
		#endregion

		public event EventHandler ThreadEvent;
		public event EventHandler DebugEvent;

		#region Constructor
		public Thread(object b4pobject1)
		{
			b4pobj = b4pobject1;
			legacy = false;
			// Any host whose type is not named "b4p" takes the reflection path in threadcodeIDE.
			if(b4pobject1.GetType().Name != "b4p"){legacy = true;}
      htSubs = (Hashtable)b4pobject1.GetType().GetField("htSubs").GetValue(b4pobject1);

			//determine how class are given names in hashtable - we need to start a sub with a string
      System.Collections.IEnumerator e;
      string sMSub;
      // Both events share this array as sender. Slot 1 names the event being raised.
      this.eventObject = new object[2]{this, " "};
      // Only the first key is checked to find the name prefix. An empty table leaves Current with
      // no element, and reading it throws.
      e = htSubs.Keys.GetEnumerator();
      e.MoveNext();
      sMSub = (string)e.Current;
      if(sMSub.StartsWith("__")){
        prefix = "__";
      }else {
        if(sMSub.StartsWith("_")){
          prefix = "_";
        }else{
          prefix = "";
        }
      }
		}//InstanceInitializer
		#endregion

    public void FireThreadEvent()
    {
      if(this.ThreadEvent != null)
      {
        this.eventObject[1] = "ThreadEvent";
        this.ThreadEvent(this.eventObject,null);
      }
    }
    public void FireDebugEvent()
    {
      if(this.DebugEvent != null)
      {
        this.eventObject[1] = "DebugEvent";
        this.DebugEvent(this.eventObject,null);
      }
    }
    /// <summary>
    /// With prefix "_", "Module.Sub" becomes "_module_sub" and "Sub" becomes "_main_sub".
    /// </summary>
    private string b4pname(string name){
      //uses the prefix set when the class was initiliased
      if(name.IndexOf('.') >= 0){
        name = name.ToLower(cul).Replace(".","_");
      }else{
        name = "main_" + name.ToLower(cul);
      }
      return prefix + name.ToLower(cul);
    }//b4pname

		#region PrivateMethods
		private void threadcode()
		{
      // The table entry must be a b4p.del0 delegate, which holds only for a non-legacy host.
      b4p.del0 method = (b4p.del0)htSubs[b4pname(ThreadSub)];
      try{
        method();
      }finally{
			  // Also after an Abort, so that Running turns false when the thread ends.
			  running = false;
      }
		}//threadcode

		private void threadcodeIDE()
		{
      ArrayList lines = (ArrayList)b4pobj.GetType().GetField("lines").GetValue(b4pobj);
			object method = htSubs[b4pname(ThreadSub)];
			// LineI is the index of the sub's declaration line in the host's lines list.
			int startLine = (int)method.GetType().GetField("LineI").GetValue(method);
			object ln = lines[startLine];
			ArrayList lnWords = (ArrayList)ln.GetType().GetField("words").GetValue(ln);
			object word = lnWords[1];
			int keyWord = (int)word.GetType().GetField("KeyWord").GetValue(word);
			// A negative KeyWord on the declaration's second word is taken as a parameter, and the
			// sub is refused.
			if(-keyWord > 0){
				MessageBox.Show("A thread Sub cannot have parameters", "Error");
				running = false;
				return;
			}
			System.Reflection.MethodInfo startSub = b4pobj.GetType().GetMethod("StartSub");
			Hashtable parms = new Hashtable();
			// StartSub receives the sub object and an empty parameter table.
			object[] arr = new object[]{method, parms};
			startSub.Invoke(b4pobj, arr);
			running = false;
		}//threadcodeIDE

		
		#endregion

		#region Methods
    ///<summary>
    ///Stops the hosted thread - avoid.
    ///</summary>
    public void Abort()
    {
      if (this.B4Pthread != null)
      {
        this.B4Pthread.Abort();
      }
    }
    ///<summary>
    ///Used by caller to confirm thread has stopped
    ///</summary>
    public bool Join(int timeout)
    {
      // Start must have created a thread first.
      return this.B4Pthread.Join(timeout);
    }
    public void Sleep(int mS){
      //amount to sleep in mS
      System.Threading.Thread.Sleep(mS);
    }//Sleep
    ///<summary>
    ///Starts a sub in the host application
    ///</summary>
    public bool Start(string sub)
    {
      // Join(0) checks without waiting. A new sub starts only when no thread exists or the
      // previous one has finished.
      if (B4Pthread == null || B4Pthread.Join(0)){
        //if we assume that the running program complie OK, our only problem is that the sub doesn't exist.
        object method = htSubs[b4pname(sub)];
        if (method == null){
          throw new Exception("Start - " + sub + " not found");
        }
        this.ThreadSub = sub;
        if(legacy){
          B4Pthread = new System.Threading.Thread(threadcodeIDE);
        }else{
          B4Pthread = new System.Threading.Thread(threadcode);
        }
        // IsBackgound and Priority may be set before any thread exists, so the stored values are
        // applied here.
        B4Pthread.IsBackground = background;
        B4Pthread.Priority = priority;
        // Set before Start so that a sub which returns at once cannot have its own reset to false
        // overwritten.
        running = true;

        B4Pthread.Start();


        return true;
      }
      return false; //cannot start a sub whilst still running an old one

    }//Start
    ///<summary>
    ///turns over a time slot under windows CE
    /// </summary>
    public void Yield(){this.Sleep(0);}
		#endregion


		#region properties
		///<summary>
		///Allows access to native thread control object
		///</summary>
		public System.Threading.Thread ControlRef{get{return B4Pthread;}}

		///<summary>
		///Returns the current version of the library
		///</summary>
		public double DllVersion{get {return version;}}

		///<summary>
		///True - the thread will be terminated when host terminates
		///</summary>
		public bool IsBackgound{
			set { this.background = value;
				if(B4Pthread != null){
					this.B4Pthread.IsBackground = value;
				}
			}//set
			get {return this.background;}
		}
		///<summary>
    ///Sets the thread's priority under windows CE
		///</summary>
		public int Priority{
			// The integer maps straight onto ThreadPriority, where 0 is Lowest and 4 is Highest.
			set {this.priority = (ThreadPriority)value;
				if(B4Pthread != null){
					B4Pthread.Priority = (ThreadPriority)value;
				}
			}
			get {return (int)this.priority;}//set
		}
		///<summary>
		///True - the thread is running
		///</summary>
		public bool Running{
			get {return this.running;}}
		#endregion
		#region IDisposable Members
    public void Dispose()
    {
			// Only the reference is dropped. A thread that is still running carries on.
			if(B4Pthread != null){
			  B4Pthread = null;
			}
    }
		#endregion
	}//class Thread
}//namespace Threading
