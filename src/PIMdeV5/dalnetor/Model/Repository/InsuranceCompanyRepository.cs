/*
 * Keeps every insurance company in an in-memory list. The list is loaded from a binary state file
 * in the user's Personal folder when the repository is built, and the whole list is written back
 * after each Save or Delete. Queries filter that list with LINQ and return new lists, so callers
 * can add or remove entries in a result without touching the store, though the company objects
 * themselves are shared. Loading goes through a nested binder that rejects any type outside an
 * allow-list. Each instance reads the file only once, in its constructor, so two repositories
 * alive together each hold their own copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace PIMdeV5.dalnetor.Model.Repository
{
    public class InsuranceCompanyRepository
    {
        // Instance Fields
        private List<InsuranceCompany> _insuranceCompanyStore;
        /// <summary>
        /// Resolves to &lt;Personal&gt;\PIM\ContactManagerInsuranceCompany.state. File.Open does
        /// not create folders, so the PIM folder must already exist before Save or Delete can
        /// write.
        /// </summary>
        private readonly string _stateFile;

        public InsuranceCompanyRepository()
        {
            _stateFile = Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\PIM\\",
                            "ContactManagerInsuranceCompany.state");

            // Runs in the constructor so that _insuranceCompanyStore is never null when any other
            // method uses it.
            Deserialize();
        }

        // Methods
        public void Save(InsuranceCompany item)
        {
            // An empty Id marks a new item. Giving it a fresh Guid means FindIndex below finds no
            // match, and the item is appended.
            if (item.Id == Guid.Empty)
            {
                item.Id = Guid.NewGuid();
            }

            // Matching is by Id, not by reference, so saving a different object with an existing
            // Id replaces the stored entry. This keeps Ids unique in the store.
            var idx = _insuranceCompanyStore.FindIndex(p => p.Id == item.Id);

            if (idx < 0)
            {
                _insuranceCompanyStore.Add(item);
            }
            else
            {
                _insuranceCompanyStore[idx] = item;
            }

            Serialize();
        }

        public void Delete(InsuranceCompany item)
        {
            // List.Remove matches with the item type's Equals, which is reference equality unless
            // InsuranceCompany overrides it. When nothing matches, the list is unchanged but the
            // file is still rewritten.
            _insuranceCompanyStore.Remove(item);

            Serialize();
        }

        /// <summary>
        /// Finds insurance companies by their lookup name
        /// </summary>
        public List<InsuranceCompany> FindByLookup(string lookupName)
        {
            // The match is a case-insensitive ordinal prefix test, so "abc" matches "ABCD Health".
            // An empty lookupName matches every company, and a null lookupName throws
            // ArgumentNullException.
            IEnumerable<InsuranceCompany> query =
                _insuranceCompanyStore.Where(c => c.LookupName.StartsWith(lookupName, System.StringComparison.OrdinalIgnoreCase));

            return query.ToList();
        }

        /// <summary>
        /// Finds InsuranceCompanys by their id.  This will only ever return one item, but
        /// a list is  returned to be consistent with the other find methods
        /// </summary>
        public List<InsuranceCompany> FindById(Guid id)
        {
            // Returns at most one item as long as Ids stay unique, which Save maintains.
            IEnumerable<InsuranceCompany> query =
                _insuranceCompanyStore.Where(c => c.Id.Equals(id));

            return query.ToList();
        }

        /// <summary>
        /// Finds all the InsuranceCompany objects
        /// </summary>
        public List<InsuranceCompany> FindAll()
        {
            return new List<InsuranceCompany>(_insuranceCompanyStore);
        }

        private void Serialize()
        {
            using (var stream = File.Open(_stateFile, FileMode.OpenOrCreate))
            {
                // Use BinaryFormatter to stream the object out to disk
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, _insuranceCompanyStore);
            }
        }

        private void Deserialize()
        {
            // With no state file the repository starts empty, and the first Save creates the file.
            if (File.Exists(_stateFile))
            {
                using (var stream = File.Open(_stateFile, FileMode.Open))
                {
                    // Use BinaryFormatter to stream the object in from disk
                    var formatter = new BinaryFormatter();
                    // The binder is set before Deserialize runs, so every type name in the stream
                    // is checked before any object is built.
                    formatter.Binder = new StateFileBinder();
                    // A rejected type raises SerializationException, and a root that is not a
                    // List<InsuranceCompany> raises InvalidCastException. Either one propagates
                    // out of the constructor.
                    _insuranceCompanyStore = (List<InsuranceCompany>)formatter.Deserialize(stream);
                }
            }
            else
            {
                _insuranceCompanyStore = new List<InsuranceCompany>();
            }
        }

        /// <summary>
        /// Only lets a state file (this one, ContactRepository's and AssessmentRepository's) resolve
        /// to the program's own types and plain data types
        /// </summary>
        internal sealed class StateFileBinder : SerializationBinder
        {
            /// <summary>
            /// Type.GetType is called with throwOnError false, so a name that can't be resolved
            /// returns null. That null is then turned into the same SerializationException a
            /// disallowed type gets.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName, false);

                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Unexpected type in state file: " + typeName);
                }

                return type;
            }

            /// <summary>
            /// The check is recursive. An array is judged by its element type. A generic type needs
            /// every type argument allowed, and then its open definition is tested. For example,
            /// List&lt;InsuranceCompany&gt; passes because InsuranceCompany is in the program's
            /// assembly and List&lt;&gt; is in System.Collections.Generic. Nullable&lt;int&gt;
            /// passes because int is primitive and Nullable&lt;&gt; is listed explicitly.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }

                if (type.IsGenericType)
                {
                    foreach (var argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }

                    type = type.GetGenericTypeDefinition();
                }

                // Any type declared in the same assembly as InsuranceCompany is accepted.
                if (type.Assembly == typeof(InsuranceCompany).Assembly)
                {
                    return true;
                }

                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(decimal)
                    || type == typeof(Nullable<>))
                {
                    return true;
                }

                // A framework type passes only when both its assembly and its namespace match.
                // Other types from the core library are therefore refused.
                bool frameworkCollection = type.Assembly == typeof(List<>).Assembly
                    || type.Assembly == typeof(System.Collections.ObjectModel.ObservableCollection<>).Assembly;

                return frameworkCollection
                    && (type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections.ObjectModel");
            }
        }
    }
}
