// Stand-in for Crestron's SIMPL+ runtime (Crestron.Logos.SplusObjects.CrestronString): an S+ string of
// 8-bit characters (one .NET char each, 0-255) cut to the capacity it was made with.
namespace Crestron.Logos.SplusObjects
{
    public class CrestronString
    {
        readonly int capacity;
        string text = "";
        internal System.Action<string> Changed;

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner) : this(capacity, owner) { }

        public CrestronString(int capacity, SplusObject owner) { this.capacity = capacity; }

        CrestronString(string text) { capacity = int.MaxValue; this.text = text ?? ""; }

        internal string Text
        {
            get { return text; }
            set
            {
                text = value.Length > capacity ? value.Substring(0, capacity) : value;
                Changed?.Invoke(text);
            }
        }

        public void UpdateValue(CrestronString value) { Text = value?.text ?? ""; }

        public void UpdateValue(string value) { Text = value ?? ""; }

        public override string ToString() { return text; }

        public override bool Equals(object obj) { return obj is CrestronString s && s.text == text; }

        public override int GetHashCode() { return text.GetHashCode(); }

        public static implicit operator CrestronString(string text) { return new CrestronString(text); }

        public static CrestronString operator +(CrestronString a, CrestronString b)
        {
            return new CrestronString((a?.text ?? "") + (b?.text ?? ""));
        }

        public static bool operator ==(CrestronString a, CrestronString b) { return (a?.text ?? "") == (b?.text ?? ""); }

        public static bool operator !=(CrestronString a, CrestronString b) { return !(a == b); }
    }
}
