// Replacement for the WCF RIA Services client's entities (System.ServiceModel.DomainServices.Client):
// the members the generated client code calls. Nothing tracks changes, for nothing submits them.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal bool IsInSet { get; set; }

        public abstract object GetIdentity();

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Applies the member's data annotations to value; a member that is not editable takes a value
        /// only as its initial one, while the entity is in no set.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            EditableAttribute editable = GetType().GetProperty(propertyName).GetCustomAttribute<EditableAttribute>();
            if (editable != null && !editable.AllowEdit && (IsInSet || !editable.AllowInitialValue))
                throw new InvalidOperationException("The member " + propertyName + " is read-only.");
            Validator.ValidateProperty(value, new ValidationContext(this) { MemberName = propertyName });
        }
    }

    /// <summary>The loaded entities of one type, one per identity, in the order they came.</summary>
    public sealed class EntitySet<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly Dictionary<object, TEntity> identities = new Dictionary<object, TEntity>();
        private readonly List<TEntity> entities = new List<TEntity>();

        public int Count => entities.Count;

        internal void Merge(TEntity entity)
        {
            if (identities.TryAdd(entity.GetIdentity(), entity))
            {
                entity.IsInSet = true;
                entities.Add(entity);
            }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, object> entitySets = new Dictionary<Type, object>();

        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            entitySets.Add(typeof(TEntity), new EntitySet<TEntity>());
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)entitySets[typeof(TEntity)];
        }
    }

    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
        All = Add | Edit | Remove
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }

    public sealed class ChangeSetEntry
    {
    }
}
