using System.Windows.Controls;

namespace CommonControls.Containers
{
    /// <summary>
    ///     The form type that hosts a WPF control of type <typeparamref name="T"/>; <see cref="WPFHost{T}"/> fills it.
    /// </summary>
    public class CommonForm<T> : WPFHostBase where T : Control
    {
    }
}
