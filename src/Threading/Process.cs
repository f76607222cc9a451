using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Dbasic;

namespace Threading{
  /// <summary>
  /// Wraps one reusable Process. The Exited handler keeps running and the exit code up to date.
  /// </summary>
  public class Process: IDisposable {
    #region decls 
		private object[] eventObject;

    private System.Diagnostics.Process proc;
		private bool running;
		private int lastexitcode;
		#endregion

		#region members
    #endregion

    public event EventHandler Exit;

		#region Constructor
    public Process(){
			this.running = false;
			this.lastexitcode = 0;
      this.proc = new System.Diagnostics.Process();
      // Without this, Exited never fires and running would stay true after the program ends.
      this.proc.EnableRaisingEvents = true;
      this.proc.Exited += new EventHandler(this.ExitEvent);
			this.eventObject = new object[2]{this, " "};
    }//InstanceInitializer
		#endregion
   
    #region methods
    public void ExitEvent(Object sender, EventArgs e)
    {
			this.running = false;
			this.lastexitcode = proc.ExitCode;
      if(this.Exit != null)
      {
        this.eventObject[1] = "Exit";
        Exit(this.eventObject, null);
      }
    }//ExitEvent
    ///<summary> 
    ///attempts to close the program with a window command.
    ///</summary> 
    public bool CloseMainWindow()
    {
      bool ret;
      ret = this.proc.CloseMainWindow();
			// running is cleared whether or not the program actually closes, which lets Start be
			// called again.
			this.running = false;
      return ret;
    }//CloseMainWindow
    ///<summary>
    ///forces the program to close 
    ///</summary> 
    public void Kill()
    {
      this.proc.Kill();
			this.running = false;
    }//Kill
      ///<summary> 
    ///starts another program running 
    ///</summary> 
    public bool Start(string prog, string args)
    {
      //start the program
			if(this.running==false){
				this.proc.StartInfo.FileName = prog;
				this.proc.StartInfo.Arguments = args;
				if(this.proc.Start()){
					this.lastexitcode = 0;
					this.running = true;
					return true;
				}
			}
			//if we get here there is an error
			return false;
    }

    public bool WaitForExit(int timeout)
    {
      return this.proc.WaitForExit(timeout);
    }//Wait

    #endregion
   #region properties
		///<summary>
		///Allows access to native process control object
		///</summary>
    public System.Diagnostics.Process ControlRef{
      get{return this.proc;}
    }
		///<summary>
		///Returns the current version of the library
		///</summary>
    public double DLLVersion
    { get {return Thread.version;}}

		///<summary>Contains the exit code from the last running process instance
		///</summary>
		public int ExitCode
		{get{return this.lastexitcode;}}
		///<summary>
		///Gets the MainWindowHandle native option 
		///</summary>
    public IntPtr MainWindowHandle
    {get
      {
        return this.proc.MainWindowHandle;
      }
    }//MainWindowHandle
		///<summary>
		///True - is the process is running
		///</summary>
		public bool Running{
			get{return this.running;}
		}
		///<summary>
		///Returns true if the program is responding
		///</summary>
    public bool Responding
    {get
      {
        return this.proc.Responding;
      }
    }//Responding
    #endregion properties

    public void Dispose(){
      // Only a program still marked running is killed. Unhooking before Dispose stops Exit firing
      // on a disposed object.
      if(this.running == true){
        this.proc.Kill();
      }
      this.proc.Exited -= new EventHandler(this.ExitEvent);
      this.proc.Dispose();
    }
  }//class Process
 }//namespace Threading
