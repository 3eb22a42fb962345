// Stand-in for the Java wheel picker library behind NumberPicker (com/syvevan/wheel_picker): the
// view and its two interfaces, with the methods that the binding calls. Nothing is drawn: the wheel
// is its positions, their texts and the selected one.
using System;
using System.Linq;

namespace com.syvevan.wheel_picker {

	interface WheelAdapter {
	}

	interface OnValueChangeListener {
	}

	class WheelPicker : android.view.View {
		const string OnValueChange = "(Lcom/syvevan/wheel_picker/WheelPicker;Ljava/lang/String;Ljava/lang/String;)V";

		int min, max, position, wheelItemCount = 3, selectedTextColor, unselectedTextColor;
		bool wrap;
		string? textWithMaximumLength;
		java.lang.Object? adapter, listener;

		[Java ("(Landroid/content/Context;)V", "<init>")]
		void init (java.lang.Object? context) {}

		[Java ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", "<init>")]
		void init (java.lang.Object? context, java.lang.Object? attrs) {}

		[Java ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "<init>")]
		void init (java.lang.Object? context, java.lang.Object? attrs, int defStyleAttr) {}

		// Without an adapter the wheel holds the numbers min..max; with one, its positions.
		int First => adapter == null ? min : (int) adapter.Call ("getMinIndex", "()I")!;
		int Last => adapter == null ? max : (int) adapter.Call ("getMaxIndex", "()I")!;

		string? TextAt (int p) => adapter == null ? p.ToString () : (string?) adapter.Call ("getValue", "(I)Ljava/lang/String;", p);

		// A position past either end stops at that end, or goes round when wrapping is preferred.
		int Fit (int p)
		{
			int first = First, last = Last;
			if (p >= first && p <= last)
				return p;
			if (wrap && last >= first)
				return first + ((p - first) % (last - first + 1) + (last - first + 1)) % (last - first + 1);
			return Math.Max (first, Math.Min (p, last));
		}

		void Change (Action change)
		{
			var old = getCurrentItem ();
			change ();
			position = Fit (position);
			var now = getCurrentItem ();
			if (listener != null && now != old)
				listener.Call ("onValueChange", OnValueChange, this, old, now);
		}

		[Java ("()Ljava/lang/String;")]
		string? getCurrentItem () => TextAt (position);

		[Java ("(I)V")]
		void setMin (int min) => Change (() => this.min = min);

		[Java ("(I)V")]
		void setMax (int max) => Change (() => this.max = max);

		[Java ("(Lcom/syvevan/wheel_picker/WheelAdapter;)V")]
		void setAdapter (java.lang.Object? adapter) => Change (() => {
			this.adapter = adapter;
			textWithMaximumLength = (string?) adapter?.Call ("getTextWithMaximumLength", "()Ljava/lang/String;");
		});

		[Java ("(I)V")]
		void scrollTo (int position) => Change (() => this.position = position);

		// Without a renderer, smooth scrolling ends where scrolling does.
		[Java ("(I)V")]
		void smoothScrollTo (int position) => scrollTo (position);

		[Java ("(Ljava/lang/String;)V")]
		void scrollToValue (string value) => scrollTo (adapter == null ? int.Parse (value) : (int) adapter.Call ("getPosition", "(Ljava/lang/String;)I", value)!);

		[Java ("(Ljava/lang/String;)V")]
		void smoothScrollToValue (string value) => scrollToValue (value);

		[Java ("()V")]
		void reset () => Change (() => position = First);

		[Java ("(Z)V")]
		void setSelectorRoundedWrapPreferred (bool wrap) => this.wrap = wrap;

		[Java ("(Lcom/syvevan/wheel_picker/OnValueChangeListener;)V")]
		void setOnValueChangeListener (java.lang.Object? listener) => this.listener = listener;

		[Java ("(I)V")]
		void setSelectedTextColor (int color) => selectedTextColor = color;

		[Java ("(I)V")]
		void setUnselectedTextColor (int color) => unselectedTextColor = color;

		[Java ("(I)V")]
		void setWheelItemCount (int count) => wheelItemCount = count;

		// The wheel as it would be drawn: wheelItemCount texts around the selected one, in brackets.
		public override string toString ()
		{
			int first = First, last = Last;
			var shown = Enumerable.Range (position - wheelItemCount / 2, wheelItemCount)
				.Where (p => wrap || (p >= first && p <= last))
				.Select (p => p == position ? "[" + TextAt (p) + "]" : TextAt (Fit (p)));
			var width = textWithMaximumLength?.Length ?? Math.Max (first.ToString ().Length, last.ToString ().Length);
			return $"WheelPicker{{selectedTextColor=#{selectedTextColor:x8}, unselectedTextColor=#{unselectedTextColor:x8}, wheelItemCount={wheelItemCount}, width={width}: {string.Join (" ", shown)}}}";
		}
	}
}
