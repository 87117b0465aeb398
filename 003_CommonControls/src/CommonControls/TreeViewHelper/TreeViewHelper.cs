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
            ExpandAll((ItemsControl)treeView);
        }

        /// <summary>ItemsControlのすべてを展開する</summary>
        private static void ExpandAll(ItemsControl e)
        {
            foreach (var x in e.Items)
            {
                var xx = x;

                TreeViewItem currentContainer = e.ItemContainerGenerator.ContainerFromItem(xx) as TreeViewItem;

                if (currentContainer == null) continue;

                if (currentContainer.Items.Count > 0)
                {
                    currentContainer.IsExpanded = true;

                    if (currentContainer.ItemContainerGenerator.Status ==
                        System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                        ExpandAll(currentContainer);
                    else
                    {
                        EventHandler tmp = null;
                        tmp = (param0, param1) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status ==
                                System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                ExpandAll(currentContainer);
                                currentContainer.ItemContainerGenerator.StatusChanged -= tmp;
                            }
                        };

                        currentContainer.ItemContainerGenerator.StatusChanged += tmp;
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
        private static bool SelectItem(ItemsControl e, object x)
        {
            foreach (var item in e.Items)
            {
                TreeViewItem tmp = e.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (tmp == null) continue;

                if (item == x)
                {
                    tmp.IsSelected = true;
                    tmp.BringIntoView();
                    tmp.Focus();
                    return true;
                }
            }

            foreach (var item in e.Items)
            {
                var itemToSelect = x;

                TreeViewItem currentContainer = e.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;

                if (currentContainer == null) continue;

                if (currentContainer.Items.Count > 0)
                {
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
                        EventHandler tmp = null;
                        tmp = (param0, param1) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status !=
                                System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                                return;

                            if (!SelectItem(currentContainer, itemToSelect))
                                currentContainer.IsExpanded = false;

                            currentContainer.ItemContainerGenerator.StatusChanged -= tmp;
                        };

                        currentContainer.ItemContainerGenerator.StatusChanged += tmp;
                    }
                }
            }

            return false;
        }
    }

}
