/*
 * Extends ObservableCollection with batch operations that change the inner Items list directly,
 * which skips the per-item events, and then announce the whole batch with Count and Item[]
 * property changes and one collection change. Mutations run under a shared static lock.
 * Notifications are handed to an IThreadService to be raised on the UI thread. The single-item and
 * task Reset overloads lead into Reset(IEnumerable), which clears the list and then reuses
 * AddRange.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Service.Interface;
using GalaSoft.MvvmLight.Ioc;

namespace ValvoZo.Shared.Utils
{
    public class CustomObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Resolved from the SimpleIoc default container whenever an instance is constructed, so an
        /// IThreadService must be registered there before any collection is created.
        /// </summary>
        private readonly IThreadService _threadService = SimpleIoc.Default.GetInstance<IThreadService>();
        /// <summary>
        /// Static, so one lock is shared by all instances with the same T rather than one per
        /// collection.
        /// </summary>
        private static object _lock = new object();

        public CustomObservableCollection()
        {
        }

        public CustomObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        public CustomObservableCollection(IList<T> list)
            : base(list)
        {
        }

        public void AddRange(IEnumerable<T> range)
        {
            lock (_lock)
            {
                // A null range raises nothing, but an empty range still raises all three
                // notifications with an empty item list.
                if (range != null)
                {
                    var added = range.ToList();
                    var startIndex = Items.Count;
                    foreach (var item in added)
                    {
                        Items.Add(item);
                    }

                    this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                    // The event carries a copy of range, so listeners do not enumerate it again.
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added, startIndex));
                }
            }
        }

        public void Insert(int index, IEnumerable<T> range)
        {
            lock (_lock)
            {
                // An index past Count is ignored, and the items go in consecutively from index
                // and are reported in one change event.
                if (index <= Items.Count)
                {
                    var inserted = range.ToList();
                    var startIndex = index;
                    foreach (var item in inserted)
                    {
                        Items.Insert(index, item);
                        // Advancing index keeps the batch in order: inserting [a, b] at 1 into [x,
                        // y, z] gives [x, a, b, y, z], reported from index 1.
                        index = index + 1;
                    }

                    this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, inserted, startIndex));
                }
            }
        }

        public IEnumerable<T> RemoveItems(IEnumerable<T> items)
        {
            lock (_lock)
            {
                if (items == null)
                    return null;

                // Remove drops only the first equal item and ignores items that are not present.
                foreach (var item in items)
                    Items.Remove(item);

                OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                // A Reset is raised instead of Remove because the removed positions are not
                // tracked.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

                return Items;
            }
        }

        public void Reset(IEnumerable<T> range)
        {
            lock (_lock)
            {
                Items.Clear();
                this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                if (range != null)
                {
                    // AddRange takes the same lock again, and Monitor locks are re-entrant on one
                    // thread, so this does not block.
                    this.AddRange(range);
                }
            }
        }

        public void Reset(T item)
        {
            // The collection ends up holding just this item, even if it is null.
            List<T> lst = new List<T>();
            lst.Add(item);

            this.Reset(lst);
        }

        public new void Clear()
        {
            lock (_lock)
            {
                Items.Clear();
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// A fault in the task reaches the caller through the returned task, and the list is left
        /// as it was.
        /// </summary>
        public async Task Reset(Task<IEnumerable<T>> range)
        {
            this.Reset(await range);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            
            // The lambda captures the event args and raises them through the base class wherever
            // RunOnUIThread runs it.
            _threadService.RunOnUIThread(new Action(() => base.OnCollectionChanged(e)));
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            
            _threadService.RunOnUIThread(new Action(() => base.OnPropertyChanged(e)));
        }
    }
}
