// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusObjects): a module's inputs, outputs,
// parameters and arrays of them. Inputs fire their handlers under the module's lock; outputs tell the host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class HandlerWrapper
    {
        public readonly Func<object, object> Handler;

        public HandlerWrapper(Func<object, object> handler, bool queued) { Handler = handler; }
    }

    public class InputChangeHandlerWrapper : HandlerWrapper
    {
        public InputChangeHandlerWrapper(Func<object, object> handler, bool queued) : base(handler, queued) { }
    }

    public class SocketHandlerWrapper : HandlerWrapper
    {
        public SocketHandlerWrapper(Func<object, object> handler, bool queued) : base(handler, queued) { }
    }

    public class SignalEventArgs : EventArgs
    {
        /// <summary>1-based position of the input in its InOutArray (0 for a lone input).</summary>
        public readonly int Index;

        public SignalEventArgs(int index) { Index = index; }
    }

    public class SocketEventInfo : EventArgs { }

    public abstract class Input
    {
        protected readonly SplusObject Owner;
        readonly int index;

        protected Input(uint number, uint arrayBase, bool inArray, SplusObject owner)
        {
            Owner = owner;
            index = inArray ? (int)(number - arrayBase + 1) : 0;
        }

        protected void Fire(List<InputChangeHandlerWrapper> handlers) { Owner.Fire(handlers, new SignalEventArgs(index)); }
    }

    public class DigitalInput : Input
    {
        ushort value;
        public readonly List<InputChangeHandlerWrapper> OnDigitalChange = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint number, SplusObject owner) : base(number, 0, false, owner) { }

        public DigitalInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase, true, owner) { }

        public ushort Value
        {
            get { return value; }
            set
            {
                ushort v = (ushort)(value != 0 ? 1 : 0);
                Owner.Run(() =>
                {
                    if (v == this.value) return;
                    this.value = v;
                    Fire(OnDigitalChange);
                    Fire(v == 1 ? OnDigitalPush : OnDigitalRelease);
                });
            }
        }
    }

    public class AnalogInput : Input
    {
        ushort value;
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint number, SplusObject owner) : base(number, 0, false, owner) { }

        public AnalogInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase, true, owner) { }

        public ushort UshortValue
        {
            get { return value; }
            set { ushort v = value; Owner.Run(() => { this.value = v; Fire(OnAnalogChange); }); }
        }
    }

    public class StringInput : Input
    {
        protected readonly CrestronString Text;
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint number, int capacity, SplusObject owner) : base(number, 0, false, owner)
        {
            Text = new CrestronString(capacity, owner);
        }

        public StringInput(uint number, uint arrayBase, int capacity, SplusObject owner) : base(number, arrayBase, true, owner)
        {
            Text = new CrestronString(capacity, owner);
        }

        /// <summary>Text arriving on the input: a string input takes it as its new value.</summary>
        public virtual void Receive(string text)
        {
            Owner.Run(() => { Text.UpdateValue(text); Fire(OnSerialChange); });
        }

        public static implicit operator CrestronString(StringInput input) { return input.Text; }
    }

    public class BufferInput : StringInput
    {
        public BufferInput(uint number, int capacity, SplusObject owner) : base(number, capacity, owner) { }

        public BufferInput(uint number, uint arrayBase, int capacity, SplusObject owner) : base(number, arrayBase, capacity, owner) { }

        /// <summary>A buffer appends what arrives to what it holds.</summary>
        public override void Receive(string text)
        {
            Owner.Run(() => { Text.UpdateValue(Text + text); Fire(OnSerialChange); });
        }
    }

    public class DigitalOutput
    {
        readonly SplusObject owner;
        int value;

        public DigitalOutput(uint number, SplusObject owner) { this.owner = owner; }

        public int Value
        {
            get { return value; }
            set
            {
                int v = value != 0 ? 1 : 0;
                if (v == this.value) return;
                this.value = v;
                owner.Report(this, v.ToString());
            }
        }
    }

    public class AnalogOutput
    {
        readonly SplusObject owner;
        ushort value;

        public AnalogOutput(uint number, SplusObject owner) { this.owner = owner; }

        public ushort Value
        {
            get { return value; }
            set
            {
                if (value == this.value) return;
                this.value = value;
                owner.Report(this, value.ToString());
            }
        }
    }

    public class StringOutput
    {
        readonly CrestronString text;

        public StringOutput(uint number, SplusObject owner)
        {
            text = new CrestronString(65535, owner);
            // every update tells the host, also one made through the string a module was handed the output as
            text.Changed = value => owner.Report(this, value);
        }

        public void UpdateValue(CrestronString value) { text.UpdateValue(value); }

        public static implicit operator CrestronString(StringOutput output) { return output.text; }
    }

    public class UShortParameter
    {
        public ushort Value;

        /// <summary>
        /// This stub ignores the number, so Value stays 0 until it is set from outside. On a
        /// processor a parameter takes the value given in the SIMPL program.
        /// </summary>
        public UShortParameter(uint number, SplusObject owner) { }

        public UShortParameter(uint number, uint arrayBase, SplusObject owner) { }
    }

    public class StringParameter
    {
        public string Value = "";

        public StringParameter(uint number, SplusObject owner) { }

        public StringParameter(uint number, uint arrayBase, SplusObject owner) { }

        public static implicit operator CrestronString(StringParameter p) { return p.Value; }
    }

    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner) { items = new T[size]; }

        public T this[long index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }

        public IEnumerator<T> GetEnumerator() { return ((IEnumerable<T>)items).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }
}
