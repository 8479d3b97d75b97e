// Stand-in for Crestron's SIMPL# library (Crestron.SimplSharp): the locks and events the modules
// declare, and the namespaces they only import (a namespace needs a type to exist).
using System.Threading;

namespace Crestron.SimplSharp
{
    /// <summary>
    /// Has no members in this stub, unlike the SIMPL# class, which offers Enter, Leave and TryEnter
    /// to guard a critical section.
    /// </summary>
    public class CCriticalSection { }

    public class CEvent
    {
        readonly AutoResetEvent signal = new AutoResetEvent(false);

        public bool Set() { return signal.Set(); }

        public bool Reset() { return signal.Reset(); }

        public bool Wait(int timeOutInMs) { return signal.WaitOne(timeOutInMs); }

        public void Close() { signal.Close(); }
    }

    public class CMutex
    {
        readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

        public bool WaitForMutex() { gate.Wait(); return true; }

        public void ReleaseMutex() { gate.Release(); }

        public void Close() { }
    }
}

namespace Crestron.SimplSharp.CrestronIO { class ImportedOnly { } }
namespace Crestron.SimplSharp.CrestronSockets { class ImportedOnly { } }
namespace Crestron.SimplSharpPro { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.CrestronThread { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.Diagnostics { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.DeviceSupport { class ImportedOnly { } }
namespace Crestron.SimplSharpPro.GeneralIO { class ImportedOnly { } }
namespace Crestron.SimplSharpHelperInterface.SSMono { class ImportedOnly { } }
namespace Amib.Threading { class ImportedOnly { } }
namespace Amib.Threading.Internal { class ImportedOnly { } }
