/*
 * Keeps all doctors in an in-memory list loaded at construction from a binary state file in the
 * user's Personal folder, and writes the whole list back after each Save or Delete. Lookups query
 * that list and return new lists. Reading the file goes through a binder that lets only lists,
 * nullables, simple value types, strings and types from this assembly be created; any other type
 * in the file makes loading throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PIMdeV5.dalnetor.Model.Repository
{
    public class DoctorRepository
    {
        List<Doctor> _doctorStore;
        /// <summary>
        /// Path is the Personal folder, then PIM, then ContactManagerDoctor.state; the constructor
        /// reads it once and later reads come from memory.
        /// </summary>
        readonly string _stateFile;

        public DoctorRepository()
        {
            _stateFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PIM\\", "ContactManagerDoctor.state");
            // Must run before any other member, since every method uses _doctorStore.
            Deserialize();
        }

        public void Save(Doctor doctor)
        {
            // An empty Id marks a new doctor and gets a fresh Guid on the passed object itself. A
            // stored entry with the same Id is then replaced in place, otherwise the doctor is
            // appended, so doctors saved here keep one entry per Id.
            if (doctor.Id == Guid.Empty) doctor.Id = Guid.NewGuid();
            var index = _doctorStore.FindIndex(p => p.Id == doctor.Id);
            if (index < 0)
                _doctorStore.Add(doctor);
            else
                _doctorStore[index] = doctor;

            Serialize();
        }

        public void Delete(Doctor doctor)
        {
            // Removes the first entry List.Remove finds equal to the argument, then rewrites the
            // file even when nothing was removed.
            _doctorStore.Remove(doctor);
            Serialize();
        }

        public List<Doctor> FindByLookup(string lookupName)
        {
            // Case-insensitive prefix match on LookupName: "sm" matches a lookup name starting
            // "Smith", and an empty string matches every doctor.
            var matches = from c in _doctorStore
                          where c.LookupName.StartsWith(lookupName, StringComparison.OrdinalIgnoreCase)
                          select c;

            return matches.ToList();
        }

        public List<Doctor> FindById(Guid id)
        {
            var matches = from c in _doctorStore
                          where c.Id.Equals(id)
                          select c;

            return matches.ToList();
        }

        public List<Doctor> FindAll()
        {
            // A new list over the same Doctor objects: callers can add or remove without touching
            // the store, but editing a doctor changes the stored one.
            return new List<Doctor>(_doctorStore);
        }

        void Serialize()
        {
            // Writes the full list on every call; an exception here reaches Save or Delete after
            // the in-memory change is already made.
            using (var stream = File.Open(_stateFile, FileMode.OpenOrCreate))
            {
                var bin = new BinaryFormatter();
                bin.Serialize(stream, _doctorStore);
            }
        }


        void Deserialize()
        {
            // No file yet means the store starts empty; a file that fails to read throws out of
            // the constructor.
            if (File.Exists(_stateFile))
            {
                using (var stream = File.Open(_stateFile, FileMode.Open))
                {
                    var bin = new BinaryFormatter();
                    bin.Binder = new DoctorStoreBinder();
                    _doctorStore = (List<Doctor>)bin.Deserialize(stream);
                }
                return;
            }

            _doctorStore = new List<Doctor>();
        }

        sealed class DoctorStoreBinder : SerializationBinder
        {
            /// <summary>
            /// Tries the exact assembly-qualified name first; if that fails and the file names this
            /// assembly by simple name, for example with another version, the type is looked up
            /// here by name alone. Anything unresolved or not allowed throws
            /// SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var ownAssembly = typeof(Doctor).Assembly;
                var type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null && new System.Reflection.AssemblyName(assemblyName).Name == ownAssembly.GetName().Name)
                    type = ownAssembly.GetType(typeName, false);

                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in doctor store: " + typeName);
                return type;
            }

            /// <summary>
            /// Checks arrays by element type and generic types by definition plus every argument:
            /// List&lt;Doctor&gt; passes since List&lt;&gt; is listed and Doctor is in this
            /// assembly, while Dictionary&lt;string, Doctor&gt; fails on its definition. Delegates
            /// are always refused.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (typeof(Delegate).IsAssignableFrom(type))
                    return false;
                if (type.IsGenericType)
                {
                    var definition = type.GetGenericTypeDefinition();
                    if (definition != typeof(List<>) && definition != typeof(Nullable<>) && definition.Assembly != typeof(Doctor).Assembly)
                        return false;
                    return type.GetGenericArguments().All(IsAllowed);
                }
                return type.Assembly == typeof(Doctor).Assembly || type.IsPrimitive || type.IsEnum
                       || type == typeof(string) || type == typeof(Guid) || type == typeof(DateTime)
                       || type == typeof(decimal) || type == typeof(TimeSpan);
            }
        }
    }
}
