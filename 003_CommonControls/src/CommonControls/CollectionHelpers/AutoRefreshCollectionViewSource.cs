/*
 * Keeps a CollectionViewSource's sorting and grouping current when item properties change, not
 * just when items are added or removed. When the source changes, the old source and its items are
 * unsubscribed and the new source and its items are subscribed, before the base handling runs.
 * Collection notifications then subscribe added items and unsubscribe removed ones. An item's
 * property change refreshes the whole view only when that property is used for sorting or property
 * grouping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace CommonControls.CollectionHelpers
{
    public class AutoRefreshCollectionViewSource : CollectionViewSource
    {
        protected override void OnSourceChanged(object oldSource, object newSource)
        {
            if (oldSource != null)
            {
                // Unsubscribing here matters because the old items' handlers would otherwise keep
                // refreshing this view and keep this object referenced from those items.
                ProcessItems(oldSource, true);
            }
            if (newSource != null)
            {
                ProcessItems(newSource, false);
            }

            base.OnSourceChanged(oldSource, newSource);
        }

        /// <summary>
        /// Matching is by property name alone, whatever the sender's type. For example, with a sort
        /// on "Name", a change to "Name" refreshes the view, while a change to "Age" does so only
        /// if a property grouping uses "Age".
        /// </summary>
        void Descriptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool isSorted = false;

            foreach (var ds in this.SortDescriptions)
            {
                if (ds.PropertyName == e.PropertyName)
                {
                    isSorted = true;
                    break;
                }
            }

            bool isGrouped = false;

            if (!isSorted)
            {
                // Only PropertyGroupDescription exposes a property name, so other kinds of group
                // description never cause a refresh here.
                foreach (GroupDescription gd in this.GroupDescriptions)
                {
                    PropertyGroupDescription pgd = gd as PropertyGroupDescription;

                    if (pgd != null && pgd.PropertyName == e.PropertyName)
                    {
                        isGrouped = true;
                        break;
                    }
                }
            }

            if (isSorted || isGrouped)
            {
                this.View.Refresh();
            }
        }

        void NotifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Other actions, such as Move and Reset, leave the subscriptions unchanged.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                ProcessItems(e.NewItems, false);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                ProcessItems(e.OldItems, true);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                ProcessItems(e.OldItems, true);
                ProcessItems(e.NewItems, false);
            }
        }

        void ProcessItem(object item, bool remove)
        {
            INotifyPropertyChanged inpc = item as INotifyPropertyChanged;

            if (inpc == null)
            {
                return;
            }

            if (remove)
            {
                inpc.PropertyChanged -= Descriptions_PropertyChanged;
            }
            else
            {
                inpc.PropertyChanged += Descriptions_PropertyChanged;
            }
        }

        /// <summary>
        /// NewItems and OldItems are typed IList, so the compiler picks this overload for them,
        /// while the source object itself goes through the object overload below.
        /// </summary>
        void ProcessItems(IEnumerable items, bool remove)
        {
            foreach (object item in items)
            {
                ProcessItem(item, remove);
            }
        }

        /// <summary>
        /// An IListSource is unwrapped with GetList so that its items are walked; any other source
        /// is cast to IEnumerable.
        /// </summary>
        void ProcessItems(object obj, bool remove)
        {
            INotifyCollectionChanged incc = obj as INotifyCollectionChanged;

            if (incc != null)
            {
                if (remove)
                {
                    incc.CollectionChanged -= NotifyCollectionChanged_CollectionChanged;
                }
                else
                {
                    incc.CollectionChanged += NotifyCollectionChanged_CollectionChanged;
                }
            }

            ProcessItems(obj is IListSource ? ((IListSource)obj).GetList() : (IEnumerable)obj, remove);
        }
    }
}
