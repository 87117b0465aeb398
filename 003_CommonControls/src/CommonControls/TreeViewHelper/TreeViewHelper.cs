/*
 * Extension methods on a WPF TreeView expand every node or select a given data item by walking
 * down through each level's ItemContainerGenerator. When expanding a branch does not immediately
 * produce its child containers, the work for that branch is put off to a StatusChanged handler
 * that runs once generation reaches ContainersGenerated. That handler then removes itself, so
 * either operation can finish after the public call has returned.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommonControls.TreeViewHelper
{
    public static class TreeViewHelper
    {
        /// <summary>ItemsControlのすべてを展開する</summary>
        public static void ExpandAll(this TreeView treeView)
        {
            // The cast sends the call to the private ItemsControl overload; without it, overload
            // resolution would pick this TreeView method again and recurse forever.
            ExpandAll((ItemsControl)treeView);
        }

        /// <summary>ItemsControlのすべてを展開する</summary>
        private static void ExpandAll(ItemsControl itemsControl)
        {
            foreach (var item in itemsControl.Items)
            {
                TreeViewItem currentContainer = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                // ContainerFromItem gives null when the item has no container yet, and such items
                // are skipped without being expanded.
                if (currentContainer == null) continue;

                if (currentContainer.Items.Count > 0)
                {
                    currentContainer.IsExpanded = true;

                    // Setting IsExpanded may not create child containers right away, so the
                    // recursion runs now only if they already exist.
                    if (currentContainer.ItemContainerGenerator.Status ==
                        System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                        ExpandAll(currentContainer);
                    else
                    {
                        // The variable is declared before the lambda is assigned so that the
                        // lambda can refer to itself and unsubscribe.
                        EventHandler onStatusChanged = null;
                        onStatusChanged = (sender, args) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status ==
                                System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                ExpandAll(currentContainer);
                                // Unsubscribing after the one recursion stops later generator
                                // status changes from running ExpandAll again on this branch.
                                currentContainer.ItemContainerGenerator.StatusChanged -= onStatusChanged;
                            }
                        };

                        currentContainer.ItemContainerGenerator.StatusChanged += onStatusChanged;
                    }
                }
            }
        }

        /// <summary>TreeViewのItemを選択する</summary>
        public static void SelectItem(this TreeView treeView, object item)
        {
            SelectItem((ItemsControl)treeView, item);
        }

        /// <summary>ItemsControlの中にある対象のTreeViewItemを選択する</summary>
        private static bool SelectItem(ItemsControl itemsControl, object itemToSelect)
        {
            // This first pass checks only direct items, so a match at a shallower level wins
            // before any branch is opened.
            foreach (var item in itemsControl.Items)
            {
                TreeViewItem container = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (container == null) continue;

                // On object operands, == compares references, so an equal but distinct instance
                // does not match.
                if (item == itemToSelect)
                {
                    container.IsSelected = true;
                    container.BringIntoView();
                    container.Focus();
                    return true;
                }
            }

            foreach (var item in itemsControl.Items)
            {
                TreeViewItem currentContainer = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (currentContainer == null) continue;

                if (currentContainer.Items.Count > 0)
                {
                    // The old state is saved so that a branch opened only for searching is
                    // collapsed back when the item is not found under it.
                    bool current = currentContainer.IsExpanded;

                    currentContainer.IsExpanded = true;

                    if (currentContainer.ItemContainerGenerator.Status ==
                        System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        if (SelectItem(currentContainer, itemToSelect))
                            return true;

                        currentContainer.IsExpanded = current;
                    }
                    else
                    {
                        // For a deferred branch the loop goes on to later siblings at once, so the
                        // method can return false even though this handler later selects the item.
                        EventHandler onStatusChanged = null;
                        onStatusChanged = (sender, args) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status !=
                                System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                                return;

                            // A deferred branch without a match is set to collapsed, not back to
                            // its saved state.
                            if (!SelectItem(currentContainer, itemToSelect))
                                currentContainer.IsExpanded = false;

                            currentContainer.ItemContainerGenerator.StatusChanged -= onStatusChanged;
                        };

                        currentContainer.ItemContainerGenerator.StatusChanged += onStatusChanged;
                    }
                }
            }

            // False means no match among the containers that exist at this moment.
            return false;
        }
    }

}
