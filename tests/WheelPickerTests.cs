/*
 * Tests the WheelPicker binding through its managed API: constructors, a number range, an
 * adapter's positions, stopping or wrapping at the ends, the ValueChange event, its own listener,
 * and toString. Weekdays maps positions 0 to 6 to day names, and a change is reported only when
 * the current text changes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using SyveVan.Lib;
using Xunit;

public class WheelPickerTests {
	static readonly string[] days = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };

	class Weekdays : Java.Lang.Object, IWheelAdapter {
		public int MinIndex => 0;
		public int MaxIndex => days.Length - 1;
		/// <summary>
		/// Sets the width that toString reports to 3.
		/// </summary>
		public string TextWithMaximumLength => "Mon";
		public int GetPosition (string value) => Array.IndexOf (days, value);
		public string GetValue (int position) => days [position];
	}

	class Recorder : Java.Lang.Object, IOnValueChangeListener {
		public readonly List<string> Changes = new ();
		/// <summary>
		/// Records each change as old&gt;new, such as Mon&gt;Tue.
		/// </summary>
		public void OnValueChange (WheelPicker picker, string? oldVal, string? newVal) => Changes.Add (oldVal + ">" + newVal);
	}

	static WheelPicker WeekPicker ()
	{
		var picker = new WheelPicker (Application.Context);
		picker.SetAdapter (new Weekdays ());
		return picker;
	}

	[Fact]
	public void EachConstructorMakesAJavaPicker ()
	{
		foreach (var picker in new [] { new WheelPicker (Application.Context), new WheelPicker (Application.Context, null), new WheelPicker (Application.Context, null, 0) }) {
			Assert.NotEqual (IntPtr.Zero, picker.Handle);
			// Without an adapter min and max start at 0, so the current item is 0.
			Assert.Equal ("0", picker.CurrentItem);
		}
	}

	[Fact]
	public void NumberRangeHoldsMinToMax ()
	{
		var picker = new WheelPicker (Application.Context);
		// Setting min to 5 pulls position 0 up to 5; scrolling to 12 then stops at max 9.
		picker.SetMin (5);
		picker.SetMax (9);
		Assert.Equal ("5", picker.CurrentItem);
		picker.ScrollTo (12);
		Assert.Equal ("9", picker.CurrentItem);
	}

	[Fact]
	public void AdapterValuesAreShownAtItsPositions ()
	{
		var picker = WeekPicker ();
		Assert.Equal ("Mon", picker.CurrentItem);
		picker.ScrollTo (3);
		Assert.Equal ("Thu", picker.CurrentItem);
		// With the adapter gone the range is 0..0 again, so position 3 is pulled back to 0.
		picker.SetAdapter (null);
		Assert.Equal ("0", picker.CurrentItem);
	}

	[Fact]
	public void ScrollByValueGoesToItsPosition ()
	{
		var picker = WeekPicker ();
		picker.ScrollToValue ("Fri");
		Assert.Equal ("Fri", picker.CurrentItem);
		picker.SmoothScrollToValue ("Tue");
		Assert.Equal ("Tue", picker.CurrentItem);

		var numbers = new WheelPicker (Application.Context);
		// Max is raised first; with its default of 0, scrolling to 12 would stop at 0.
		numbers.SetMax (20);
		numbers.ScrollToValue ("12");
		Assert.Equal ("12", numbers.CurrentItem);
	}

	[Fact]
	public void ResetGoesBackToTheFirstPosition ()
	{
		var picker = WeekPicker ();
		picker.ScrollTo (4);
		picker.Reset ();
		Assert.Equal ("Mon", picker.CurrentItem);
	}

	[Fact]
	public void PastTheEndsItStopsOrWraps ()
	{
		var picker = WeekPicker ();
		// Without wrapping, 9 stops at Sun (6) and -2 at Mon (0).
		picker.ScrollTo (9);
		Assert.Equal ("Sun", picker.CurrentItem);
		picker.SmoothScrollTo (-2);
		Assert.Equal ("Mon", picker.CurrentItem);

		picker.SetSelectorRoundedWrapPreferred (true);
		// Wrapping counts modulo the seven positions: 8 gives 1 (Tue) and -1 gives 6 (Sun).
		picker.ScrollTo (8);
		Assert.Equal ("Tue", picker.CurrentItem);
		picker.SmoothScrollTo (-1);
		Assert.Equal ("Sun", picker.CurrentItem);
	}

	[Fact]
	public void ValueChangeIsRaisedUntilItsLastHandlerIsRemoved ()
	{
		var picker = WeekPicker ();
		var changes = new List<string> ();
		EventHandler<ValueChangeEventArgs> handler = (sender, e) => {
			Assert.Same (picker, sender);
			changes.Add (e.NewVal);
		};
		picker.ValueChange += handler;
		picker.ScrollTo (2);
		// The repeat selects the same text, so no event is raised.
		picker.ScrollTo (2);
		picker.ScrollToValue ("Sat");
		picker.ValueChange -= handler;
		// After removal, scrolling back to Mon raises nothing.
		picker.ScrollTo (0);

		Assert.Equal (new [] { "Wed", "Sat" }, changes);
	}

	[Fact]
	public void OwnListenerIsCalledUntilCleared ()
	{
		var picker = WeekPicker ();
		var recorder = new Recorder ();
		picker.SetOnValueChangeListener (recorder);
		picker.ScrollTo (1);
		picker.SetOnValueChangeListener (null);
		picker.ScrollTo (2);

		Assert.Equal (new [] { "Mon>Tue" }, recorder.Changes);
	}

	[Fact]
	public void AppearanceIsShownByToString ()
	{
		var picker = WeekPicker ();
		picker.SetSelectedTextColor (unchecked ((int) 0xffff0000));
		picker.SetUnselectedTextColor (0x00808080);
		picker.SetWheelItemCount (5);
		picker.ScrollTo (1);

		// With five items around position 1 the span is -1..3; -1 is dropped without wrapping,
		// leaving four texts, and colors print as eight hex digits.
		Assert.Equal ("WheelPicker{selectedTextColor=#ffff0000, unselectedTextColor=#00808080, wheelItemCount=5, width=3: Mon [Tue] Wed Thu}", picker.ToString ());
	}

	[Fact]
	public void InvokersRefuseAJavaObjectOfAnotherType ()
	{
		var text = JNIEnv.NewString ("not a listener");
		// A Java String is not a WheelAdapter, so the cast is refused with both Java type names in
		// the message.
		var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IWheelAdapter> (text, JniHandleOwnership.DoNotTransfer));
		Assert.Equal ("Unable to convert instance of type 'java.lang.String' to type 'com.syvevan.wheel_picker.WheelAdapter'.", e.Message);
		Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IOnValueChangeListener> (text, JniHandleOwnership.TransferLocalRef));
	}
}
