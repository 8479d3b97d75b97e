// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusObjects): the module base class,
// its timed waits and the one lock per module instance. Written from the module files' calls.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int position, bool isStructure, bool isVolatile) { }
    }

    public class SplusStructureBase
    {
        public SplusObject Owner { get; }

        public SplusStructureBase(SplusObject owner) { Owner = owner; }

        public SplusStructureBase(SplusObject owner, bool isVolatile) : this(owner) { }

        public void PopulateCustomAttributeList(bool isNvram) { }
    }

    public class SimplPlusException : Exception
    {
        public SimplPlusException(Exception inner, SplusObject owner) : base(inner.Message, inner) { }
    }

    public class SocketInfo
    {
        public bool ResolveHostName = true;

        public SocketInfo(int version, SplusObject owner) { }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }

    public class Wait
    {
        readonly SplusObject owner;
        readonly SplusObject.WaitFunction callback;
        readonly Timer timer;
        internal readonly string Name;

        internal Wait(SplusObject owner, string name, int hundredths, SplusObject.WaitFunction callback)
        {
            this.owner = owner;
            Name = name;
            this.callback = callback;
            timer = new Timer(_ => owner.Run(() => { if (owner.IsPending(this)) callback(this); }));
            Retime(hundredths);
        }

        internal void Retime(int hundredths) { timer.Change(Math.Max(0, hundredths) * 10, Timeout.Infinite); }

        internal void Stop() { timer.Dispose(); }

        public void RemoveFromList() { owner.Forget(this); }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public abstract class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        [ThreadStatic] static SplusObject held;
        readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        public SplusStructureBase NVRAM;

        /// <summary>The host's ear: every output the module drives, with its new value as text.</summary>
        public event Action<object, string> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) { }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object obj);

        /// <summary>Runs module code under the module's lock (re-entered freely by the thread holding it).</summary>
        public void Run(Action action)
        {
            if (held == this) { action(); return; }
            var outer = held;
            gate.Wait();
            held = this;
            try { action(); }
            finally { held = outer; gate.Release(); }
        }

        /// <summary>Lets other events of the module that holds this thread run for a while (Delay, ProcessLogic).</summary>
        internal static void Yield(int milliseconds)
        {
            var module = held;
            if (module != null) { held = null; module.gate.Release(); }
            Thread.Sleep(milliseconds);
            if (module != null) { module.gate.Wait(); held = module; }
        }

        internal void Report(object output, string value) { OutputChanged?.Invoke(output, value); }

        internal void Fire<T>(List<T> handlers, object args) where T : HandlerWrapper
        {
            Run(() => { foreach (var h in handlers.ToArray()) h.Handler(args); });
        }

        public SplusExecutionContext SplusThreadStartCode(object eventInfo) { return new SplusExecutionContext(); }

        public SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }

        public void ObjectCatchHandler(Exception e) { Console.Error.WriteLine(e); }

        public void ObjectFinallyHandler() { }

        public void ObjectFinallyHandler(object eventInfo) { }

        /// <summary>
        /// Returns at once in this stub, unlike the SIMPL+ runtime, which blocks until the program
        /// has finished initializing.
        /// </summary>
        public void WaitForInitializationComplete() { }

        public int GetLastModifiedArrayIndex(SignalEventArgs args) { return args.Index; }

        public int Byte(CrestronString s, int position) { return SplusLibrary.Functions.Byte(s, position); }

        public int Mod(int a, int b) { return a % b; }

        /// <summary>
        /// Always gives 1 here, whatever output is passed, unlike the SIMPL+ runtime, which gives 0
        /// for an output signal that is not defined in the program.
        /// </summary>
        public int IsSignalDefined(StringOutput output) { return 1; }

        public void MakeString(CrestronString dest, string format, params object[] args)
        {
            dest.UpdateValue(string.Format(format, args));
        }

        public void Print(string format, params object[] args) { Console.Error.WriteLine(format, args); }

        public void CreateWait(string name, int hundredths, WaitFunction callback)
        {
            lock (waits)
                if (!waits.ContainsKey(name))
                    waits[name] = new Wait(this, name, hundredths, callback);
        }

        public void RetimeWait(int hundredths, string name)
        {
            lock (waits)
                if (waits.TryGetValue(name, out var wait)) wait.Retime(hundredths);
        }

        public void CancelWait(string name)
        {
            lock (waits)
                if (waits.Remove(name, out var wait)) wait.Stop();
        }

        internal bool IsPending(Wait wait)
        {
            lock (waits) return waits.TryGetValue(wait.Name, out var w) && w == wait;
        }

        internal void Forget(Wait wait)
        {
            lock (waits)
                if (IsPending(wait)) { waits.Remove(wait.Name); wait.Stop(); }
        }
    }
}
