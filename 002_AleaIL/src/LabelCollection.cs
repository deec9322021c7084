/*
 * Holds the jump labels of a method and finds a label by its position. Any label that is added, or
 * that replaces another, is rejected if its name is already in use. The sealed non-generic
 * subclass fixes the element type to Label.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Alea.IL
{
    public sealed class LabelCollection : LabelCollection<Label>
    {
    }

    public class LabelCollection<T> : Collection<T> where T : Label
    {
        protected LabelCollection() : base(new List<T>())
        {
        }

        public Label Resolve(int position)
        {
            // Positions are not checked for uniqueness, so this returns the first label at the
            // position, or null when there is none.
            return this.FirstOrDefault(label => label.Position == position);
        }

        /// <exception cref="System.ArgumentException">Forwarded from ValidateForSet.</exception>
        private void ValidateForSet(Label item)
        {
            // Only non-empty existing names are compared, ordinally, so any number of unnamed
            // labels can coexist.
            if (this.Where(label => !string.IsNullOrEmpty(label.Name))
                    .Where(label => string.Equals(label.Name, item.Name, StringComparison.Ordinal))
                    .Any())
                throw new ArgumentException("The specified label is ambiguous.");
        }

        /// <exception cref="System.ArgumentException">Forwarded from ValidateForSet.</exception>
        protected override void InsertItem(int index, T item)
        {
            ValidateForSet(item);
            base.InsertItem(index, item);
        }

        /// <exception cref="System.ArgumentException">Forwarded from ValidateForSet.</exception>
        protected override void SetItem(int index, T item)
        {
            ValidateForSet(item);
            base.SetItem(index, item);
        }
    }
}
