/*
 * Binds a Java wheel-adapter interface to .NET, so Java code can read its index bounds, widest
 * text and position-to-value mappings. Each member's Register attribute gives the Java name, the
 * JNI signature and a connector that names a handler on the invoker type.
 */
using System;
using Android.Runtime;

namespace SyveVan.Lib
{
	[Register ("com/syvevan/wheel_picker/WheelAdapter", "", "SyveVan.Lib.IWheelAdapterInvoker")]
	public interface IWheelAdapter : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		int MaxIndex {
			[Register ("getMaxIndex", "()I", "GetGetMaxIndexHandler:SyveVan.Lib.IWheelAdapterInvoker, NumberPicker")] get;
		} 

		int MinIndex {
			[Register ("getMinIndex", "()I", "GetGetMinIndexHandler:SyveVan.Lib.IWheelAdapterInvoker, NumberPicker")] get;
		} 

		string TextWithMaximumLength {
			[Register ("getTextWithMaximumLength", "()Ljava/lang/String;", "GetGetTextWithMaximumLengthHandler:SyveVan.Lib.IWheelAdapterInvoker, NumberPicker")] get;
		} 

		/// <summary>
		/// The signature "(Ljava/lang/String;)I" takes a Java String and returns an int. The
		/// connector points to the handler in the NumberPicker assembly.
		/// </summary>
		[Register ("getPosition", "(Ljava/lang/String;)I", "GetGetPosition_Ljava_lang_String_Handler:SyveVan.Lib.IWheelAdapterInvoker, NumberPicker")]
		int GetPosition (string value);

		[Register ("getValue", "(I)Ljava/lang/String;", "GetGetValue_IHandler:SyveVan.Lib.IWheelAdapterInvoker, NumberPicker")]
		string GetValue (int position);
		
	}

}
