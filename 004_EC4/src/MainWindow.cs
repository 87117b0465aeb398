/*
 * Wraps single framework and domain calls in static helpers that take and return object, cast each
 * argument to the type the call needs, and forward to one property, method or static member. None
 * of them keeps any state. A wrong argument type fails at the cast with InvalidCastException, and
 * a null used for an instance member fails with NullReferenceException. Several only work in
 * sequence: GetEnumeratorOf, MoveNextOf, GetCurrentOf and DisposeOf together form a foreach loop.
 * GetEntryAssembly, GetAssemblyName, GetAssemblyVersion and VersionToString each take the previous
 * helper's result. Every helper except ReturnTrue and ReturnFalse carries NoInlining, so the JIT
 * keeps each one as a separate call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using OxyPlot;
using System.Data.SQLite;
using System.ComponentModel;
using EC4;
using System.Windows.Media;
using OxyPlot.Wpf;

namespace EC4
{
    public partial class MainWindow : Window
    {
        #region Metody - tłumaczenie części

        /// <summary>
        /// Returns the process's entry assembly as object. The result is null when the process was
        /// started from unmanaged code, and GetAssemblyName would then throw on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEntryAssembly()
        {
            return System.Reflection.Assembly.GetEntryAssembly();
        }

        /// <summary>
        /// Expects an Assembly, such as the one from GetEntryAssembly, and returns its
        /// AssemblyName, which GetAssemblyVersion and GetAssemblySimpleName read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object b)
        {
            return ((System.Reflection.Assembly)b).GetName();
        }

        /// <summary>
        /// Expects an AssemblyName and returns its Version. VersionToString turns that Version into
        /// text with a chosen number of components.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyVersion(object b)
        {
            return ((System.Reflection.AssemblyName)b).Version;
        }

        /// <summary>
        /// Returns x characters starting at index e. If e plus x exceeds the string's length,
        /// ArgumentOutOfRangeException is thrown. Example: "pl-PL" with e = 0 and x = 2 gives "pl".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringSubstring(object b, int e, int x)
        {
            return ((string)b).Substring(e, x);
        }

        /// <summary>
        /// Returns the two-letter ISO 639-1 language code of a CultureInfo, for example "en" for
        /// en-US. This is shorter than the full name from GetCultureName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTwoLetterLanguage(object b)
        {
            return ((System.Globalization.CultureInfo)b).TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Returns the running WPF Application object. It is null if no Application instance exists
        /// in the process, and ShutdownApplication then fails on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentApplication()
        {
            return System.Windows.Application.Current;
        }

        /// <summary>
        /// Calls WPF Application.Shutdown on the given object, which must be a
        /// System.Windows.Application. This is a different object from the Windows Forms
        /// application that RestartApplication uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShutdownApplication(object b)
        {
            ((System.Windows.Application)b).Shutdown();
        }

        /// <summary>
        /// Constant true. Unlike every other helper here it has no NoInlining attribute, so the JIT
        /// may fold it into its caller.
        /// </summary>
        internal static bool ReturnTrue()
        {
            return true;
        }

        /// <summary>
        /// Constant false, the counterpart of ReturnTrue, also without NoInlining.
        /// </summary>
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Returns the items added by a collection change. NewItems is null for Remove and Reset
        /// actions, so test for null before passing it to GetEnumeratorOf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewItems(object b)
        {
            return ((System.Collections.Specialized.NotifyCollectionChangedEventArgs)b).NewItems;
        }

        /// <summary>
        /// Starts a manual enumeration. MoveNextOf must return true before GetCurrentOf may read an
        /// element, and DisposeOf ends the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object b)
        {
            return ((System.Collections.IEnumerable)b).GetEnumerator();
        }

        /// <summary>
        /// Subscribes handler e to a CObciazenia item's PropertyChanged. e must be a
        /// PropertyChangedEventHandler, and the same delegate must later go to
        /// DetachLoadPropertyChanged to remove it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachLoadPropertyChanged(object b, object e)
        {
            ((CObciazenia)b).PropertyChanged += (System.ComponentModel.PropertyChangedEventHandler)e;
        }

        /// <summary>
        /// Advances the enumerator and returns false once it has passed the last element. After
        /// that, GetCurrentOf must not be used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextOf(object b)
        {
            return ((System.Collections.IEnumerator)b).MoveNext();
        }

        /// <summary>
        /// Disposes any IDisposable. For an enumerator from GetEnumeratorOf, the enumerator must
        /// itself implement IDisposable, because the non-generic IEnumerator does not require it
        /// and the cast would throw InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeOf(object b)
        {
            ((System.IDisposable)b).Dispose();
        }

        /// <summary>
        /// Returns the items removed or replaced by a collection change. OldItems is null for Add
        /// and Reset, so after a Reset the items that were removed cannot be reached through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOldItems(object b)
        {
            return ((System.Collections.Specialized.NotifyCollectionChangedEventArgs)b).OldItems;
        }

        /// <summary>
        /// Reads the element at the enumerator's current position. This is valid only after
        /// MoveNextOf has returned true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentOf(object b)
        {
            return ((System.Collections.IEnumerator)b).Current;
        }

        /// <summary>
        /// Removes handler e from PropertyChanged. Removing a delegate that was never added does
        /// nothing and raises no error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DetachLoadPropertyChanged(object b, object e)
        {
            ((CObciazenia)b).PropertyChanged -= (System.ComponentModel.PropertyChangedEventHandler)e;
        }

        /// <summary>
        /// Selects all text in a TextBox or RichTextBox, so the next typed input replaces the whole
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object b)
        {
            ((System.Windows.Controls.Primitives.TextBoxBase)b).SelectAll();
        }

        /// <summary>
        /// Reads IsEnabled. It is also false when the element itself is enabled but one of its
        /// parent elements is disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsElementEnabled(object b)
        {
            return ((System.Windows.UIElement)b).IsEnabled;
        }

        /// <summary>
        /// Sets IsEnabled. Disabling a container disables the elements inside it as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementEnabled(object b, bool e)
        {
            ((System.Windows.UIElement)b).IsEnabled = e;
        }

        /// <summary>
        /// Calls InicjujObiekty on the given object, which must be a CStrop or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitSlabObjects(object b)
        {
            ((CStrop)b).InicjujObiekty();
        }

        /// <summary>
        /// Calls policzStrop on the given CStrop with no arguments. The wrapper returns void, so
        /// nothing from the call is passed back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CalculateSlab(object b)
        {
            ((CStrop)b).policzStrop();
        }

        /// <summary>
        /// Parses text with the current culture's number format, so separators depend on the user's
        /// settings. Under en-US, "2,5" is read as 25 because the comma counts as a group
        /// separator; under a culture with a decimal comma it gives 2.5. A null string gives 0, and
        /// an empty or non-numeric string throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double StringToDouble(object b)
        {
            return System.Convert.ToDouble((string)b);
        }

        /// <summary>
        /// Returns the SelectedValue of a ComboBox, ListBox or other Selector, which is null when
        /// nothing is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectedValue(object b)
        {
            return ((System.Windows.Controls.Primitives.Selector)b).SelectedValue;
        }

        /// <summary>
        /// Converts any convertible object to int. Null gives 0, so "nothing selected" from
        /// GetSelectedValue cannot be told apart from a real 0. A double is rounded to the nearest
        /// integer with ties to even (2.5 becomes 2, 3.5 becomes 4). Values outside the int range
        /// throw OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ObjectToInt32(object b)
        {
            return System.Convert.ToInt32(b);
        }

        /// <summary>
        /// Returns the Text of a TextBox, typed as object so it can go straight into the
        /// string-based helpers such as StringToDouble.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextBoxText(object b)
        {
            return ((System.Windows.Controls.TextBox)b).Text;
        }

        /// <summary>
        /// Returns the character count of a string. A null argument throws NullReferenceException
        /// rather than returning 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object b)
        {
            return ((string)b).Length;
        }

        /// <summary>
        /// Parses an integer string in the current culture. Null gives 0, while "3.0" or an empty
        /// string throws FormatException and values beyond the int range throw OverflowException.
        /// ParseInt differs only in throwing on null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int StringToInt32(object b)
        {
            return System.Convert.ToInt32((string)b);
        }

        /// <summary>
        /// Removes every load from a Collection&lt;CObciazenia&gt;. An
        /// ObservableCollection&lt;CObciazenia&gt; also passes this cast because it derives from
        /// Collection&lt;T&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearLoads(object b)
        {
            ((System.Collections.ObjectModel.Collection<CObciazenia>)b).Clear();
        }

        /// <summary>
        /// Returns how many CPrzeslo entries the collection holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSpanCount(object b)
        {
            return ((System.Collections.ObjectModel.Collection<CPrzeslo>)b).Count;
        }

        /// <summary>
        /// Reads NR_przesla from a load; SetLoadSpanNumber writes the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLoadSpanNumber(object b)
        {
            return ((CObciazenia)b).NR_przesla;
        }

        /// <summary>
        /// Calls WyczyscListy on the given CObciazenia.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearLoadLists(object b)
        {
            ((CObciazenia)b).WyczyscListy();
        }

        /// <summary>
        /// Reads Q1 from a load; SetLoadQ1 writes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetLoadQ1(object b)
        {
            return ((CObciazenia)b).Q1;
        }

        /// <summary>
        /// Reads NR_label from a load and returns it as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLoadLabel(object b)
        {
            return ((CObciazenia)b).NR_label;
        }

        /// <summary>
        /// Returns the number of loads in a Collection&lt;CObciazenia&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLoadCount(object b)
        {
            return ((System.Collections.ObjectModel.Collection<CObciazenia>)b).Count;
        }

        /// <summary>
        /// Empties a List&lt;string&gt; while keeping its allocated capacity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearStringList(object b)
        {
            ((System.Collections.Generic.List<string>)b).Clear();
        }

        /// <summary>
        /// Returns Strings.IloscPodpor, a static member of the Strings class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSupportCountText()
        {
            return Strings.IloscPodpor;
        }

        /// <summary>
        /// Joins all elements of an object array into one string, treating null elements as empty.
        /// A string[] also passes the cast through array covariance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object b)
        {
            return string.Concat((object[])b);
        }

        /// <summary>
        /// Appends a string and returns the same StringBuilder, so calls can be chained. Appending
        /// null adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendText(object b, object e)
        {
            return ((System.Text.StringBuilder)b).Append((string)e);
        }

        /// <summary>
        /// Sets a TextBlock's Text, which replaces any inlines it held with a single run of that
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBlockText(object b, object e)
        {
            ((System.Windows.Controls.TextBlock)b).Text = (string)e;
        }

        /// <summary>
        /// Empties a StringBuilder and returns the same instance, so it can be reused for the next
        /// text without allocating a new one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ClearBuilder(object b)
        {
            return ((System.Text.StringBuilder)b).Clear();
        }

        /// <summary>
        /// Rounds to e decimal places using ties-to-even, so with e = 0 both 1.5 and 2.5 give 2. e
        /// must be between 0 and 15, otherwise ArgumentOutOfRangeException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double b, int e)
        {
            return System.Math.Round(b, e);
        }

        /// <summary>
        /// Joins four strings. Nulls count as empty, so only the non-null parts appear in the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object b, object e, object x, object z)
        {
            return string.Concat((string)b, (string)e, (string)x, (string)z);
        }

        /// <summary>
        /// Rounds down toward negative infinity: 2.7 gives 2 and -2.3 gives -3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double FloorValue(double b)
        {
            return System.Math.Floor(b);
        }

        /// <summary>
        /// Returns the absolute value, so -12.5 becomes 12.5. NaN stays NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsValue(double b)
        {
            return System.Math.Abs(b);
        }

        /// <summary>
        /// Sets a Run's text, which changes one inline of a TextBlock without touching the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRunText(object b, object e)
        {
            ((System.Windows.Documents.Run)b).Text = (string)e;
        }

        /// <summary>
        /// Returns the shared, frozen red brush. It can be assigned to many elements at once but
        /// cannot be modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRedBrush()
        {
            return System.Windows.Media.Brushes.Red;
        }

        /// <summary>
        /// Sets the foreground of a text element such as a Run, for example to the brush from
        /// GetRedBrush, so only that part of a TextBlock is coloured.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextElementForeground(object b, object e)
        {
            ((System.Windows.Documents.TextElement)b).Foreground = (System.Windows.Media.Brush)e;
        }

        /// <summary>
        /// Returns the InlineCollection of a TextBlock. Run elements prepared with SetRunText and
        /// SetTextElementForeground can be added to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextBlockInlines(object b)
        {
            return ((System.Windows.Controls.TextBlock)b).Inlines;
        }

        /// <summary>
        /// Joins two strings, treating null as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object b, object e)
        {
            return string.Concat((string)b, (string)e);
        }

        /// <summary>
        /// Unlike ConcatTwo and ConcatFour, this uses the object overload, so non-string arguments
        /// such as numbers are turned into text through their ToString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object b, object e, object x)
        {
            return string.Concat(b, e, x);
        }

        /// <summary>
        /// Sets Visibility. Collapsed also removes the element from layout, while Hidden keeps its
        /// space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisibility(object b, System.Windows.Visibility e)
        {
            ((System.Windows.UIElement)b).Visibility = e;
        }

        /// <summary>
        /// Returns Strings.Dla.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetForText()
        {
            return Strings.Dla;
        }

        /// <summary>
        /// Joins a string array. The argument must really be a string[], since an object[] fails
        /// this cast, unlike in ConcatObjects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object b)
        {
            return string.Concat((string[])b);
        }

        /// <summary>
        /// Sets an element's height in device-independent units. double.NaN restores automatic
        /// sizing, and a negative value throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeight(object b, double e)
        {
            ((System.Windows.FrameworkElement)b).Height = e;
        }

        /// <summary>
        /// Calls NosnoscNaScinaniePrzyPodporachSkrajnych on the given CWymiarowanie and returns the
        /// result as double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEndSupportShearResistance(object b)
        {
            return ((CWymiarowanie)b).NosnoscNaScinaniePrzyPodporachSkrajnych();
        }

        /// <summary>
        /// Calls NosnoscNaScinanieWPodporachPosrednich on the given CWymiarowanie. Unlike
        /// GetEndSupportShearResistance, the result comes back as object, so it must be unboxed or
        /// converted before comparing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInnerSupportShearResistance(object b)
        {
            return ((CWymiarowanie)b).NosnoscNaScinanieWPodporachPosrednich();
        }

        /// <summary>
        /// Returns the larger of two doubles. If either is NaN, the result is NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MaxValue(double b, double e)
        {
            return System.Math.Max(b, e);
        }

        /// <summary>
        /// Parses an integer string. Unlike StringToInt32, null throws ArgumentNullException
        /// instead of giving 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object b)
        {
            return int.Parse((string)b);
        }

        /// <summary>
        /// Returns Strings.Siatka.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMeshText()
        {
            return Strings.Siatka;
        }

        /// <summary>
        /// Widens an int to double; every int value is represented exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double IntToDouble(int b)
        {
            return System.Convert.ToDouble(b);
        }

        /// <summary>
        /// Returns the shared, frozen green brush, the counterpart of GetRedBrush.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGreenBrush()
        {
            return System.Windows.Media.Brushes.Green;
        }

        /// <summary>
        /// Sets the foreground of a Control such as a Label. SetTextElementForeground, by contrast,
        /// works on text inside a TextBlock.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeground(object b, object e)
        {
            ((System.Windows.Controls.Control)b).Foreground = (System.Windows.Media.Brush)e;
        }

        /// <summary>
        /// Returns Strings.Poprawnie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCorrectText()
        {
            return Strings.Poprawnie;
        }

        /// <summary>
        /// Returns Strings.Niepoprawnie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIncorrectText()
        {
            return Strings.Niepoprawnie;
        }

        /// <summary>
        /// Removes every child from a panel's Children collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearChildren(object b)
        {
            ((System.Windows.Controls.UIElementCollection)b).Clear();
        }

        /// <summary>
        /// Converts e with the given TypeConverter. NotSupportedException is thrown when the
        /// converter cannot handle the source type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertFromValue(object b, object e)
        {
            return ((System.ComponentModel.TypeConverter)b).ConvertFrom(e);
        }

        /// <summary>
        /// Calls CiezarPlty on the given CStrop and returns the result as double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSlabWeight(object b)
        {
            return ((CStrop)b).CiezarPlty();
        }

        /// <summary>
        /// Returns the Message text of any exception, typed as object for the message helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object b)
        {
            return ((System.Exception)b).Message;
        }

        /// <summary>
        /// Returns the ItemCollection of an ItemsControl. ClearItems and AddItem operate on this
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItems(object b)
        {
            return ((System.Windows.Controls.ItemsControl)b).Items;
        }

        /// <summary>
        /// Empties an ItemCollection. It throws InvalidOperationException if the control's
        /// ItemsSource is set, because the items then come from that source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearItems(object b)
        {
            ((System.Windows.Controls.ItemCollection)b).Clear();
        }

        /// <summary>
        /// Adds an item and returns its zero-based index. It also throws InvalidOperationException
        /// when ItemsSource is in use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddItem(object b, object e)
        {
            return ((System.Windows.Controls.ItemCollection)b).Add(e);
        }

        /// <summary>
        /// Selects by position; -1 clears the selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object b, int e)
        {
            ((System.Windows.Controls.Primitives.Selector)b).SelectedIndex = e;
        }

        /// <summary>
        /// Returns the Model of an OxyPlotViewModel, which SetPlotModel can assign to a Plot
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewModelPlot(object b)
        {
            return ((OxyPlotViewModel)b).Model;
        }

        /// <summary>
        /// Assigns a PlotModel to a Plot control, replacing what it displayed. e must be an
        /// OxyPlot.PlotModel, not just any IPlotModel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPlotModel(object b, object e)
        {
            ((OxyPlot.Wpf.Plot)b).Model = (OxyPlot.PlotModel)e;
        }

        /// <summary>
        /// Returns whether a stream can be read. It is false once the stream has been closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanReadStream(object b)
        {
            return ((System.IO.Stream)b).CanRead;
        }

        /// <summary>
        /// Calls DrawGraph on the given StaticWindow and passes its result back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DrawStaticGraph(object b)
        {
            return ((StaticWindow)b).DrawGraph();
        }

        /// <summary>
        /// Returns the user's temporary folder. The path ends with a directory separator, so a file
        /// name can be appended directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTempPath()
        {
            return System.IO.Path.GetTempPath();
        }

        /// <summary>
        /// Reads the PlotModel shown by a Plot control, which ExportPng takes as its first
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPlotModel(object b)
        {
            return ((OxyPlot.Wpf.Plot)b).Model;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExportPng(object b, object e, int x, int z, object ap, int @as)
        {
            OxyPlot.Wpf.PngExporter.Export((OxyPlot.PlotModel)b, (string)e, x, z, (OxyPlot.OxyColor)ap, @as);
        }

        /// <summary>
        /// Returns the assembly's custom attributes of type e as an object array. For an assembly,
        /// the inherit flag x has no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyAttributes(object b, System.Type e, bool x)
        {
            return ((System.Reflection.Assembly)b).GetCustomAttributes(e, x);
        }

        /// <summary>
        /// Reads Title from an AssemblyTitleAttribute, such as an element of the array from
        /// GetAssemblyAttributes when it is called with that attribute type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyTitle(object b)
        {
            return ((System.Reflection.AssemblyTitleAttribute)b).Title;
        }

        /// <summary>
        /// Removes leading and trailing white space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object b)
        {
            return ((string)b).Trim();
        }

        /// <summary>
        /// Returns Strings.AboutNazwaProgramu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProgramNameText()
        {
            return Strings.AboutNazwaProgramu;
        }

        /// <summary>
        /// Returns the rest of the string from index e. An e equal to the length gives an empty
        /// string, and a larger e throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringSubstringFrom(object b, int e)
        {
            return ((string)b).Substring(e);
        }

        /// <summary>
        /// Returns a culture's full name, such as "pl-PL", in contrast to the two-letter code from
        /// GetTwoLetterLanguage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCultureName(object b)
        {
            return ((System.Globalization.CultureInfo)b).Name;
        }

        /// <summary>
        /// Makes window e the owner of window b, so b stays above it and closes with it. e must
        /// already have been shown, otherwise InvalidOperationException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWindowOwner(object b, object e)
        {
            ((System.Windows.Window)b).Owner = (System.Windows.Window)e;
        }

        /// <summary>
        /// Returns Strings.Restart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRestartText()
        {
            return Strings.Restart;
        }

        /// <summary>
        /// Returns Strings.Uwaga.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWarningText()
        {
            return Strings.Uwaga;
        }

        /// <summary>
        /// Shows a modal box with text b, caption e, button set x and icon z, and returns the
        /// button that closed it. For example, it returns Yes or No when x is YesNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.MessageBoxResult ShowMessage(object b, object e, System.Windows.MessageBoxButton x, System.Windows.MessageBoxImage z)
        {
            return System.Windows.MessageBox.Show((string)b, (string)e, x, z);
        }

        /// <summary>
        /// Calls the Windows Forms Application.Restart, which is separate from the WPF Application
        /// passed to ShutdownApplication.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RestartApplication()
        {
            System.Windows.Forms.Application.Restart();
        }

        /// <summary>
        /// Sets DataContext, which bindings on the element and its descendants inherit unless they
        /// set their own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataContext(object b, object e)
        {
            ((System.Windows.FrameworkElement)b).DataContext = e;
        }

        /// <summary>
        /// Performs the same TypeConverter.ConvertFrom call as ConvertFromValue, with the same
        /// NotSupportedException when conversion is impossible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertWithConverter(object b, object e)
        {
            return ((System.ComponentModel.TypeConverter)b).ConvertFrom(e);
        }

        /// <summary>
        /// Sets a Control's background brush.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackground(object b, object e)
        {
            ((System.Windows.Controls.Control)b).Background = (System.Windows.Media.Brush)e;
        }

        /// <summary>
        /// Sets the extension a file dialog adds when the user types a name without one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultExtension(object b, object e)
        {
            ((Microsoft.Win32.FileDialog)b).DefaultExt = (string)e;
        }

        /// <summary>
        /// Sets a file dialog's filter. The string consists of description and pattern pairs
        /// separated by '|', and an odd number of parts throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object b, object e)
        {
            ((Microsoft.Win32.FileDialog)b).Filter = (string)e;
        }

        /// <summary>
        /// Returns the object from CZapisz.Instance(); LoadFile and SaveFile cast their first
        /// argument to that CZapisz type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileStore()
        {
            return CZapisz.Instance();
        }

        /// <summary>
        /// Returns the path chosen in a file dialog, which is empty when no file has been chosen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object b)
        {
            return ((Microsoft.Win32.FileDialog)b).FileName;
        }

        /// <summary>
        /// Calls Wczytaj on the given CZapisz with path e.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadFile(object b, object e)
        {
            ((CZapisz)b).Wczytaj((string)e);
        }

        /// <summary>
        /// Raises a routed event on an element. The RoutedEvent of e must be set, otherwise
        /// InvalidOperationException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseElementEvent(object b, object e)
        {
            ((System.Windows.UIElement)b).RaiseEvent((System.Windows.RoutedEventArgs)e);
        }

        /// <summary>
        /// Selects an item by the item itself rather than by position, as SetSelectedIndex does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(object b, object e)
        {
            ((System.Windows.Controls.Primitives.Selector)b).SelectedItem = e;
        }

        /// <summary>
        /// Sets the Text of a ComboBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxText(object b, object e)
        {
            ((System.Windows.Controls.ComboBox)b).Text = (string)e;
        }

        /// <summary>
        /// Sets the Text of a TextBox; e must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxText(object b, object e)
        {
            ((System.Windows.Controls.TextBox)b).Text = (string)e;
        }

        /// <summary>
        /// Removes every entry from a Collection&lt;CPrzeslo&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearSpans(object b)
        {
            ((System.Collections.ObjectModel.Collection<CPrzeslo>)b).Clear();
        }

        /// <summary>
        /// Returns Strings.Przeslo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSpanText()
        {
            return Strings.Przeslo;
        }

        /// <summary>
        /// Returns the number of strings in a List&lt;string&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object b)
        {
            return ((System.Collections.Generic.List<string>)b).Count;
        }

        /// <summary>
        /// Writes Q1 on a load. The next five setters write Q2, X2, X1, NR_przesla and NR_label in
        /// the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadQ1(object b, double value)
        {
            ((CObciazenia)b).Q1 = value;
        }

        /// <summary>
        /// Writes Q2 on a load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadQ2(object b, double value)
        {
            ((CObciazenia)b).Q2 = value;
        }

        /// <summary>
        /// Writes X2 on a load; GetLoadX2 reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadX2(object b, double value)
        {
            ((CObciazenia)b).X2 = value;
        }

        /// <summary>
        /// Writes X1 on a load; GetLoadX1 reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadX1(object b, double value)
        {
            ((CObciazenia)b).X1 = value;
        }

        /// <summary>
        /// Writes NR_przesla as an int, matching what GetLoadSpanNumber returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadSpanNumber(object b, int value)
        {
            ((CObciazenia)b).NR_przesla = value;
        }

        /// <summary>
        /// Writes NR_label; e must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadLabel(object b, object e)
        {
            ((CObciazenia)b).NR_label = (string)e;
        }

        /// <summary>
        /// Returns Strings.Wszystkie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAllText()
        {
            return Strings.Wszystkie;
        }

        /// <summary>
        /// Writes rodzaj on a load; GetLoadKind reads it back as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLoadKind(object b, object e)
        {
            ((CObciazenia)b).rodzaj = (string)e;
        }

        /// <summary>
        /// Accepts "True" or "False" in any letter case, with surrounding white space allowed. Null
        /// gives false, and any other text throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringToBoolean(object b)
        {
            return System.Convert.ToBoolean((string)b);
        }

        /// <summary>
        /// Returns the number of inner lists in a List&lt;List&lt;string&gt;&gt;.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNestedListCount(object b)
        {
            return ((System.Collections.Generic.List<System.Collections.Generic.List<string>>)b).Count;
        }

        /// <summary>
        /// Converts any object to text using the current culture. Null gives an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ObjectToString(object b)
        {
            return System.Convert.ToString(b);
        }

        /// <summary>
        /// Returns the string it receives unchanged, so a null argument gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringToString(object b)
        {
            return System.Convert.ToString((string)b);
        }

        /// <summary>
        /// Empties the outer List&lt;List&lt;string&gt;&gt;. The inner lists are only detached from
        /// it, not cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearNestedList(object b)
        {
            ((System.Collections.Generic.List<System.Collections.Generic.List<string>>)b).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetLoadX1(object b)
        {
            return ((CObciazenia)b).X1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetLoadX2(object b)
        {
            return ((CObciazenia)b).X2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLoadKind(object b)
        {
            return ((CObciazenia)b).rodzaj;
        }

        /// <summary>
        /// Shows a message box with only text and an OK button, for cases where no answer is
        /// needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.MessageBoxResult ShowSimpleMessage(object b)
        {
            return System.Windows.MessageBox.Show((string)b);
        }

        /// <summary>
        /// Calls Zapisz on the given CZapisz with path e.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveFile(object b, object e)
        {
            ((CZapisz)b).Zapisz((string)e);
        }

        /// <summary>
        /// Returns the simple assembly name, without version or culture parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblySimpleName(object b)
        {
            return ((System.Reflection.AssemblyName)b).Name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object VersionToString(object b, int e)
        {
            return ((System.Version)b).ToString(e);
        }

        /// <summary>
        /// Fills placeholders {0} to {2} of format b with e, x and z. A placeholder such as {3}
        /// throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatThree(object b, object e, object x, object z)
        {
            return string.Format((string)b, e, x, z);
        }

        /// <summary>
        /// Starts a process from a file name or command. It returns null when no new process is
        /// started.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object b)
        {
            return System.Diagnostics.Process.Start((string)b);
        }

        /// <summary>
        /// Returns the PresentationSource hosting a visual, or null when the visual is not yet
        /// connected to a window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPresentationSource(object b)
        {
            return System.Windows.PresentationSource.FromVisual((System.Windows.Media.Visual)b);
        }

        /// <summary>
        /// Returns the Win32 handle of a window through its WindowInteropHelper. The handle is
        /// IntPtr.Zero until the window's handle has been created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr GetWindowHandle(object b)
        {
            return ((System.Windows.Interop.WindowInteropHelper)b).Handle;
        }

        /// <summary>
        /// Opens the updates control with owner b, settings e and icon x. b must implement the
        /// Windows Forms IWin32Window, e must be an ICommonAppSettings, and x must be a
        /// System.Drawing.Icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowUpdates(object b, object e, object x)
        {
            CommunicationComponents.UpdatesHelper.ShowUpdatesControl((System.Windows.Forms.IWin32Window)b, (CommonControls.Configuration.ICommonAppSettings)e, (System.Drawing.Icon)x);
        }

        /// <summary>
        /// Returns the object from Settings.Instance() in CommonComponentsEC4.Configuration, typed
        /// as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppSettings()
        {
            return CommonComponentsEC4.Configuration.Settings.Instance();
        }

        #endregion
    }
}
