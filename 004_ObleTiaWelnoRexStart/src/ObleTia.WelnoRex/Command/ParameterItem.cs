/*
 * Abstract value that a command asks for. It holds a type, id, name, description, enabled and
 * optional flags, a text value, and its place in the command's parameter groups. It is
 * IDisposable, with Dispose left to each implementation.
 */
using System;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>A value that a command asks for.</summary>
    public abstract class ParameterItem : IDisposable
    {
        public abstract ParameterItemType ParameterType { get; }

        public abstract int ID { get; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract bool Enabled { get; set; }

        public abstract bool IsEmpty { get; }

        public abstract bool IsOptional { get; set; }

        public abstract ParameterValueSaveMode ValueSaveMode { set; }

        public abstract Command Command { get; }

        public abstract CommandParameterGroup Group { get; }

        public abstract int Index { get; }

        public abstract string ValueText { get; set; }

        public abstract void Dispose();
    }
}
