/*
 * Wraps an auto-reset event and a mutex as disposable flags for signalling and mutual exclusion
 * between threads, each reporting the shared version value from Thread.version.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using Dbasic;

namespace Threading{
  public class EventFlag: IDisposable {
    #region decls 
    private AutoResetEvent evnt;
    #endregion
    
    public EventFlag(bool state)
    {
      // Passing true creates the flag already set; each successful wait clears it again, releasing
      // one waiter.
      evnt = new AutoResetEvent(state);
    }//InstanceInitializer
   
    #region methods
    public void Reset(){
      evnt.Reset();
    }
    public void Set()
    {
      evnt.Set();
    }
    public void Wait()
    {
      evnt.WaitOne();
    }
    public bool WaitFor(int timeout)
    {
      // Returns false when timeout milliseconds pass without the flag being set.
      return evnt.WaitOne(timeout, false);
    }
    
    #endregion
    
    #region properties
    public double DLLVersion
    { get {return Thread.version;}}
    #endregion properties

    public void Dispose(){
      evnt.Close();
    }
    
  } //class EventFlag

  public class LockFlag: IDisposable {
    #region decls 
    private Mutex mtx;
    #endregion
    
    public LockFlag()
    {
      // Created unowned, so a thread must Wait or WaitFor successfully before calling Reset.
      mtx = new Mutex();
    }//InstanceInitializer
   
    #region methods
    public void Reset(){
      // Releases ownership; only the owning thread may call this, otherwise the mutex throws.
      mtx.ReleaseMutex();
    }
    public void Wait()
    {
      mtx.WaitOne();
    }
    public bool WaitFor(int timeout)
    {
      return mtx.WaitOne(timeout, false);
    }
    
    #endregion
    
    #region properties
    public double DLLVersion
    { get {return Thread.version;}}
    #endregion properties

    public void Dispose(){
      mtx.Close();
    }
    
  } //class LockFlag
}//namespace Threading
