/*
 * Exposes the Java view class com/github/brarilio/expandablelayout/ExpandableLinearLayout to C# as
 * a LinearLayout subclass, with every call crossing JNI. Outgoing calls look up a Java method ID
 * and call the Java method on Handle. The virtual path caches that ID in a static field on first
 * use. The nonvirtual path, taken when the instance is a managed subclass, looks the ID up against
 * ThresholdClass on every call. Incoming calls arrive through the static n_* callbacks, which the
 * Get*Handler methods wrap as delegates named in each Register attribute; each callback finds the
 * managed wrapper for the Java object and forwards to the matching virtual member, so subclass
 * overrides run. Class handle, method IDs and delegates are static and shared by all instances.
 * Every member passes Handle, so a constructor must have bound the Java object first.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Github.Brarilio.Expandablelayout {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']"
	[global::Android.Runtime.Register ("com/github/brarilio/expandablelayout/ExpandableLinearLayout", DoNotGenerateAcw=true)]
	public class ExpandableLinearLayout : global::Android.Widget.LinearLayout, global::Com.Github.Brarilio.Expandablelayout.IExpandableLayout {

		/// <summary>
		/// Cached JNI class reference for the Java class, filled in by the first read of class_ref
		/// and then reused by every instance and every method-ID lookup below.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name; FindClass with the ref argument
		/// returns the stored handle once it is set, so only the first access pays for the lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/brarilio/expandablelayout/ExpandableLinearLayout", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for nonvirtual calls when the instance is a managed subclass: the Java class
		/// this wrapper binds, not the subclass's own Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member: equality means the object is exactly this type,
		/// so a plain virtual JNI call is used, while any subclass instance fails the test and
		/// takes the nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExpandableLinearLayout); }
		}

		/// <summary>
		/// Used when a managed wrapper is needed for a Java object that already exists, such as one
		/// handed to a callback; transfer tells the wrapper whether it takes over the given JNI
		/// reference or leaves it with its owner.
		/// </summary>
		protected ExpandableLinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID for the four-argument Java constructor, shared by all instances and looked up
		/// only the first time an instance of exactly this type is built this way.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/constructor[@name='ExpandableLinearLayout' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe ExpandableLinearLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2, int p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call made a wrapper with no Java object; if a handle is nevertheless
			// attached by the time this body runs, the Java side already exists and nothing more
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// The descriptor decodes as Context, AttributeSet, int, int, returning void; it must
			// match the Java constructor exactly, and on the subclass path it is the only way the
			// constructor is identified.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
			try {
				// Arguments sit in a stack buffer that lives only until this constructor returns;
				// JValue carries the Context and AttributeSet as their JNI handles and the two
				// ints as plain values.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A managed subclass has its own Java type, so the object is created from
				// GetType() by descriptor instead of from class_ref; building the base Java class
				// here would leave Java with no route back into the subclass's overrides.
				if (GetType () != typeof (ExpandableLinearLayout)) {
					// Creation is split in two: StartCreateInstance allocates the Java object,
					// SetHandle binds it to this wrapper and takes over the local reference, and
					// only then does FinishCreateInstance run the Java constructor, so callbacks
					// made while it runs can find this instance.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					// Leaving here keeps the exact-type path below from creating a second Java
					// object for the same wrapper.
					return;
				}

				// Exact-type path: the constructor ID is fetched once against class_ref and kept
				// in the static field; if GetMethodID throws, the field stays zero and the next
				// construction tries again.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V");
				// Same allocate, bind, run sequence as the subclass branch, but against class_ref
				// with the cached ID rather than a runtime type and descriptor.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_II, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the Context, AttributeSet, int constructor, kept apart from the
		/// four-argument one because each JNI signature has its own method ID.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/constructor[@name='ExpandableLinearLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe ExpandableLinearLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in every constructor here, an already bound peer means nothing is built.
			if (Handle != IntPtr.Zero)
				return;

			// Descriptor reads Context, AttributeSet, int, returning void; compared with the
			// four-argument form it lacks the final I.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			try {
				// Three slots, one per Java parameter in descriptor order; the slot count must
				// equal the descriptor's parameter count.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Subclass instances are created as their own Java type, found from GetType(), so
				// Java-side calls on them can reach managed overrides.
				if (GetType () != typeof (ExpandableLinearLayout)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Looked up against class_ref, which also performs the class lookup if no other
				// member has yet done it.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor body runs only in this call, after the handle has been
				// bound to the wrapper.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID for the Context plus AttributeSet constructor, the shape Android's layout inflation
		/// calls when the view is declared in XML.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/constructor[@name='ExpandableLinearLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ExpandableLinearLayout (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached ends construction here, before any argument buffer
			// is built.
			if (Handle != IntPtr.Zero)
				return;

			// Descriptor for two object parameters, each written as L, the slash-separated class
			// name and a semicolon.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				// Two slots: the Context and then the attribute set, in descriptor order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Subclass branch; the runtime type, not class_ref, decides which Java class is
				// instantiated.
				if (GetType () != typeof (ExpandableLinearLayout)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Cached on first exact-type construction with these two arguments and reused for
				// every later one.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same buffer that was used to allocate the
				// object.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID for the Context-only constructor, the form for creating the layout from code without
		/// attributes.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/constructor[@name='ExpandableLinearLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ExpandableLinearLayout (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already bound, matching the other three
			// constructors.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";
			try {
				// A single slot holding the Context's JNI handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a subclass the object is created as the subclass's Java type by descriptor,
				// then bound and constructed in the same three steps.
				if (GetType () != typeof (ExpandableLinearLayout)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// The ID is looked up once per process on this path and stored in the static
				// field.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getClosePosition on a subclass peer; built once and
		/// shared by every instance.
		/// </summary>
		static Delegate cb_getClosePosition;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ClosePosition getter; the runtime calls it to get
		/// the delegate it binds as the native method, and the null check builds the wrapper only
		/// on first use.
		/// </summary>
		static Delegate GetGetClosePositionHandler ()
		{
			if (cb_getClosePosition == null)
				cb_getClosePosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetClosePosition);
			return cb_getClosePosition;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// the Java object whose method was called.
		/// </summary>
		static int n_GetClosePosition (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the Java caller; the wrapper found or made
			// for it does not take ownership.
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override runs; without one, the base
			// getter makes a nonvirtual Java call and does not loop back into this callback.
			return __this.ClosePosition;
		}

		/// <summary>
		/// Delegate for Java-side setClosePosition calls; an Action is used because the Java method
		/// returns void.
		/// </summary>
		static Delegate cb_setClosePosition_I;
		static Delegate GetSetClosePosition_IHandler ()
		{
			if (cb_setClosePosition_I == null)
				cb_setClosePosition_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetClosePosition_I);
			return cb_setClosePosition_I;
		}

		static void n_SetClosePosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routed through the virtual setter, so an override in the subclass receives the value
			// from Java.
			__this.ClosePosition = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// IDs for the Java getter and setter behind ClosePosition, each cached on first use of its
		/// own accessor.
		/// </summary>
		static IntPtr id_getClosePosition;
		static IntPtr id_setClosePosition_I;
		/// <summary>
		/// Joins the Java getClosePosition and setClosePosition methods into one property; the int
		/// passes through unchanged in both directions.
		/// </summary>
		public virtual unsafe int ClosePosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='getClosePosition' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClosePosition", "()I", "GetGetClosePositionHandler")]
			get {
				if (id_getClosePosition == IntPtr.Zero)
					id_getClosePosition = JNIEnv.GetMethodID (class_ref, "getClosePosition", "()I");
				// Exact type: virtual call through the cached ID. Subclass: nonvirtual call to
				// this class's Java implementation with an ID looked up on each call, which
				// bypasses the subclass's Java override that would forward back into managed code.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getClosePosition);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClosePosition", "()I"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setClosePosition' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setClosePosition", "(I)V", "GetSetClosePosition_IHandler")]
			set {
				// (I)V means one int parameter and a void result.
				if (id_setClosePosition_I == IntPtr.Zero)
					id_setClosePosition_I = JNIEnv.GetMethodID (class_ref, "setClosePosition", "(I)V");
				// The new value goes into a one-slot stack buffer that lasts only for the JNI
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Same dispatch rule as the getter; the subclass branch fetches the setter's ID
				// anew each time.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setClosePosition_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClosePosition", "(I)V"), __args);
			}
		}

		/// <summary>
		/// CurrentPosition has only a getter, so only one delegate and one method ID exist for it.
		/// </summary>
		static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
		static Delegate GetGetCurrentPositionHandler ()
		{
			if (cb_getCurrentPosition == null)
				cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPosition);
			return cb_getCurrentPosition;
		}

		static int n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever the managed property yields straight to the Java caller.
			return __this.CurrentPosition;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getCurrentPosition, shared by all instances.
		/// </summary>
		static IntPtr id_getCurrentPosition;
		/// <summary>
		/// Read-only from C#: with no setter declared, assigning to it does not compile.
		/// </summary>
		public virtual int CurrentPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='getCurrentPosition' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCurrentPosition", "()I", "GetGetCurrentPositionHandler")]
			get {
				if (id_getCurrentPosition == IntPtr.Zero)
					id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()I");
				// Exact instances call the Java method virtually; subclasses call this class's
				// Java version directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCurrentPosition);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()I"));
			}
		}

		/// <summary>
		/// Delegate for Java's isExpanded; the Func returns bool, which JNI carries as a jboolean.
		/// </summary>
		static Delegate cb_isExpanded;
#pragma warning disable 0169
		static Delegate GetIsExpandedHandler ()
		{
			// Built only when the runtime first asks for the handler named on the Expanded getter.
			if (cb_isExpanded == null)
				cb_isExpanded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExpanded);
			return cb_isExpanded;
		}

		static bool n_IsExpanded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual Expanded property so a subclass override decides the answer.
			return __this.Expanded;
		}

		/// <summary>
		/// Delegate for Java's setExpanded, bound through the Register attribute on the Expanded
		/// setter.
		/// </summary>
		static Delegate cb_setExpanded_Z;
		static Delegate GetSetExpanded_ZHandler ()
		{
			if (cb_setExpanded_Z == null)
				cb_setExpanded_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetExpanded_Z);
			return cb_setExpanded_Z;
		}

		static void n_SetExpanded_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java boolean into the managed setter, where an override may act on it.
			__this.Expanded = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// One cached ID per accessor; the getter's Java name begins with is rather than get.
		/// </summary>
		static IntPtr id_isExpanded;
		static IntPtr id_setExpanded_Z;
		/// <summary>
		/// Joins Java's isExpanded and setExpanded into one bool property.
		/// </summary>
		public virtual unsafe bool Expanded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='isExpanded' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isExpanded", "()Z", "GetIsExpandedHandler")]
			get {
				// ()Z means no parameters and a boolean result.
				if (id_isExpanded == IntPtr.Zero)
					id_isExpanded = JNIEnv.GetMethodID (class_ref, "isExpanded", "()Z");
				// A subclass instance takes the nonvirtual branch so its own Java override is
				// skipped.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isExpanded);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isExpanded", "()Z"));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setExpanded' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setExpanded", "(Z)V", "GetSetExpanded_ZHandler")]
			set {
				// (Z)V means one boolean parameter and a void result.
				if (id_setExpanded_Z == IntPtr.Zero)
					id_setExpanded_Z = JNIEnv.GetMethodID (class_ref, "setExpanded", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				// The bool is stored in the slot as a JNI boolean value.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExpanded_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpanded", "(Z)V"), __args);
			}
		}

		/// <summary>
		/// Delegate for the no-argument collapse; Java overloads are distinguished by signature, so
		/// this form and the two-argument form each keep their own delegate and ID.
		/// </summary>
		static Delegate cb_collapse;
#pragma warning disable 0169
		static Delegate GetCollapseHandler ()
		{
			if (cb_collapse == null)
				cb_collapse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Collapse);
			return cb_collapse;
		}

		/// <summary>
		/// Called from Java when a subclass peer's collapse runs, and forwards to the managed
		/// virtual method.
		/// </summary>
		static void n_Collapse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Collapse ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for collapse with descriptor ()V.
		/// </summary>
		static IntPtr id_collapse;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='collapse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("collapse", "()V", "GetCollapseHandler")]
		public virtual void Collapse ()
		{
			// The lookup happens once; afterwards only the zero check is paid per call.
			if (id_collapse == IntPtr.Zero)
				id_collapse = JNIEnv.GetMethodID (class_ref, "collapse", "()V");
			// With no arguments, the call passes only the object handle and the method ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_collapse);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collapse", "()V"));
		}

		/// <summary>
		/// The delegate's type spells out the JNI shape: environment, object, the long, then the
		/// interpolator as a raw handle.
		/// </summary>
		static Delegate cb_collapse_JLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetCollapse_JLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_collapse_JLandroid_animation_TimeInterpolator_ == null)
				cb_collapse_JLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Collapse_JLandroid_animation_TimeInterpolator_);
			return cb_collapse_JLandroid_animation_TimeInterpolator_;
		}

		/// <summary>
		/// p0 arrives as a plain 64-bit value; native_p1 is a JNI handle that needs wrapping before
		/// managed code can use it.
		/// </summary>
		static void n_Collapse_JLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the interpolator handle as a managed ITimeInterpolator without taking over the
			// caller's reference.
			global::Android.Animation.ITimeInterpolator p1 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Collapse (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate from id_collapse because this overload has its own JNI signature.
		/// </summary>
		static IntPtr id_collapse_JLandroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='collapse' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("collapse", "(JLandroid/animation/TimeInterpolator;)V", "GetCollapse_JLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void Collapse (long p0, global::Android.Animation.ITimeInterpolator p1)
		{
			// (JLandroid/animation/TimeInterpolator;)V decodes as J for long, then the
			// TimeInterpolator class, returning void.
			if (id_collapse_JLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_collapse_JLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "collapse", "(JLandroid/animation/TimeInterpolator;)V");
			// Two slots: the long as a 64-bit value and the interpolator as its Java handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Both branches pass the same buffer; only how the target implementation is chosen
			// differs.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_collapse_JLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "collapse", "(JLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Expand mirrors Collapse member for member: a no-argument form and a
		/// long-plus-interpolator form, each with its own delegate, callback and cached ID.
		/// </summary>
		static Delegate cb_expand;
#pragma warning disable 0169
		static Delegate GetExpandHandler ()
		{
			if (cb_expand == null)
				cb_expand = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Expand);
			return cb_expand;
		}

		static void n_Expand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's expand on a subclass peer lands here and runs the managed Expand, overridden
			// or not.
			__this.Expand ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for expand with descriptor ()V, cached on first exact-type call.
		/// </summary>
		static IntPtr id_expand;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='expand' and count(parameter)=0]"
		[global::Android.Runtime.Register ("expand", "()V", "GetExpandHandler")]
		public virtual void Expand ()
		{
			if (id_expand == IntPtr.Zero)
				id_expand = JNIEnv.GetMethodID (class_ref, "expand", "()V");
			// Subclass instances reach this class's Java expand through the nonvirtual call, which
			// keeps the call from bouncing back into managed code.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_expand);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "expand", "()V"));
		}

		/// <summary>
		/// Delegate for the two-argument expand, created lazily like every other handler delegate
		/// in this class.
		/// </summary>
		static Delegate cb_expand_JLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetExpand_JLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_expand_JLandroid_animation_TimeInterpolator_ == null)
				cb_expand_JLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Expand_JLandroid_animation_TimeInterpolator_);
			return cb_expand_JLandroid_animation_TimeInterpolator_;
		}

		static void n_Expand_JLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the raw interpolator handle into a managed object before invoking the
			// override.
			global::Android.Animation.ITimeInterpolator p1 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Expand (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the expand overload taking a long and a TimeInterpolator.
		/// </summary>
		static IntPtr id_expand_JLandroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='expand' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("expand", "(JLandroid/animation/TimeInterpolator;)V", "GetExpand_JLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void Expand (long p0, global::Android.Animation.ITimeInterpolator p1)
		{
			// Uses the same descriptor as the two-argument collapse, since only the method name
			// differs.
			if (id_expand_JLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_expand_JLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "expand", "(JLandroid/animation/TimeInterpolator;)V");
			// Slot 0 holds the long, slot 1 the interpolator's handle, matching the descriptor's
			// order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_expand_JLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "expand", "(JLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Delegate for getChildPosition; in the Func, the last type argument is the int result and
		/// the one before it the int parameter.
		/// </summary>
		static Delegate cb_getChildPosition_I;
#pragma warning disable 0169
		static Delegate GetGetChildPosition_IHandler ()
		{
			if (cb_getChildPosition_I == null)
				cb_getChildPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetChildPosition_I);
			return cb_getChildPosition_I;
		}

		static int n_GetChildPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int result is returned unchanged to the Java caller.
			return __this.GetChildPosition (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getChildPosition.
		/// </summary>
		static IntPtr id_getChildPosition_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='getChildPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getChildPosition", "(I)I", "GetGetChildPosition_IHandler")]
		public virtual unsafe int GetChildPosition (int p0)
		{
			if (id_getChildPosition_I == IntPtr.Zero)
				id_getChildPosition_I = JNIEnv.GetMethodID (class_ref, "getChildPosition", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result of either JNI call is returned directly as this method's value.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getChildPosition_I, __args);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildPosition", "(I)I"), __args);
		}

		/// <summary>
		/// Delegate for Java's initLayout, reached when a subclass peer's initLayout runs.
		/// </summary>
		static Delegate cb_initLayout;
#pragma warning disable 0169
		static Delegate GetInitLayoutHandler ()
		{
			if (cb_initLayout == null)
				cb_initLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitLayout);
			return cb_initLayout;
		}

		static void n_InitLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override of InitLayout runs in place of the Java body unless it calls the
			// base method.
			__this.InitLayout ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for initLayout with descriptor ()V.
		/// </summary>
		static IntPtr id_initLayout;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='initLayout' and count(parameter)=0]"
		[global::Android.Runtime.Register ("initLayout", "()V", "GetInitLayoutHandler")]
		public virtual void InitLayout ()
		{
			if (id_initLayout == IntPtr.Zero)
				id_initLayout = JNIEnv.GetMethodID (class_ref, "initLayout", "()V");
			// Virtual for exact instances, nonvirtual against ThresholdClass for subclasses, as
			// with every member here.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initLayout);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initLayout", "()V"));
		}

		/// <summary>
		/// Delegate for the one-argument move, distinct from the three-argument overload's
		/// delegate.
		/// </summary>
		static Delegate cb_move_I;
#pragma warning disable 0169
		static Delegate GetMove_IHandler ()
		{
			if (cb_move_I == null)
				cb_move_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Move_I);
			return cb_move_I;
		}

		static void n_Move_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int from Java unchanged to the managed Move.
			__this.Move (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for move with descriptor (I)V.
		/// </summary>
		static IntPtr id_move_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='move' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("move", "(I)V", "GetMove_IHandler")]
		public virtual unsafe void Move (int p0)
		{
			if (id_move_I == IntPtr.Zero)
				id_move_I = JNIEnv.GetMethodID (class_ref, "move", "(I)V");
			// The single int argument goes into a one-slot stack buffer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_move_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "move", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for the three-argument move; the Action's type arguments after the two pointers
		/// follow descriptor order: int, long, then the interpolator handle.
		/// </summary>
		static Delegate cb_move_IJLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetMove_IJLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_move_IJLandroid_animation_TimeInterpolator_ == null)
				cb_move_IJLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long, IntPtr>) n_Move_IJLandroid_animation_TimeInterpolator_);
			return cb_move_IJLandroid_animation_TimeInterpolator_;
		}

		static void n_Move_IJLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, int p0, long p1, IntPtr native_p2)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the object parameter needs wrapping; the int and long cross JNI as plain
			// values.
			global::Android.Animation.ITimeInterpolator p2 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Move (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for move taking int, long and TimeInterpolator.
		/// </summary>
		static IntPtr id_move_IJLandroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='move' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("move", "(IJLandroid/animation/TimeInterpolator;)V", "GetMove_IJLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void Move (int p0, long p1, global::Android.Animation.ITimeInterpolator p2)
		{
			if (id_move_IJLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_move_IJLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "move", "(IJLandroid/animation/TimeInterpolator;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The subclass branch repeats the full descriptor because the nonvirtual ID is not
			// cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_move_IJLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "move", "(IJLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Delegate for the one-argument moveChild, bound by the name in its Register attribute.
		/// </summary>
		static Delegate cb_moveChild_I;
#pragma warning disable 0169
		static Delegate GetMoveChild_IHandler ()
		{
			if (cb_moveChild_I == null)
				cb_moveChild_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_MoveChild_I);
			return cb_moveChild_I;
		}

		static void n_MoveChild_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's moveChild to the managed virtual method.
			__this.MoveChild (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for moveChild with descriptor (I)V.
		/// </summary>
		static IntPtr id_moveChild_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='moveChild' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("moveChild", "(I)V", "GetMoveChild_IHandler")]
		public virtual unsafe void MoveChild (int p0)
		{
			if (id_moveChild_I == IntPtr.Zero)
				id_moveChild_I = JNIEnv.GetMethodID (class_ref, "moveChild", "(I)V");
			// One int slot for the single argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_moveChild_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "moveChild", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for the three-argument moveChild, shaped like the one for the matching move
		/// overload.
		/// </summary>
		static Delegate cb_moveChild_IJLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetMoveChild_IJLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_moveChild_IJLandroid_animation_TimeInterpolator_ == null)
				cb_moveChild_IJLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long, IntPtr>) n_MoveChild_IJLandroid_animation_TimeInterpolator_);
			return cb_moveChild_IJLandroid_animation_TimeInterpolator_;
		}

		static void n_MoveChild_IJLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, int p0, long p1, IntPtr native_p2)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the interpolator handle before the managed call; the int and long are
			// forwarded as received.
			global::Android.Animation.ITimeInterpolator p2 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.MoveChild (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for moveChild taking int, long and TimeInterpolator.
		/// </summary>
		static IntPtr id_moveChild_IJLandroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='moveChild' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("moveChild", "(IJLandroid/animation/TimeInterpolator;)V", "GetMoveChild_IJLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void MoveChild (int p0, long p1, global::Android.Animation.ITimeInterpolator p2)
		{
			if (id_moveChild_IJLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_moveChild_IJLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "moveChild", "(IJLandroid/animation/TimeInterpolator;)V");
			// Three slots in descriptor order: int, long, interpolator handle.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_moveChild_IJLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "moveChild", "(IJLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Delegate for setClosePositionIndex, a Java method separate from setClosePosition with
		/// its own ID, though both take one int.
		/// </summary>
		static Delegate cb_setClosePositionIndex_I;
#pragma warning disable 0169
		static Delegate GetSetClosePositionIndex_IHandler ()
		{
			if (cb_setClosePositionIndex_I == null)
				cb_setClosePositionIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetClosePositionIndex_I);
			return cb_setClosePositionIndex_I;
		}

		static void n_SetClosePositionIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int to the managed SetClosePositionIndex, which an override may
			// replace.
			__this.SetClosePositionIndex (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setClosePositionIndex with descriptor (I)V.
		/// </summary>
		static IntPtr id_setClosePositionIndex_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setClosePositionIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setClosePositionIndex", "(I)V", "GetSetClosePositionIndex_IHandler")]
		public virtual unsafe void SetClosePositionIndex (int p0)
		{
			if (id_setClosePositionIndex_I == IntPtr.Zero)
				id_setClosePositionIndex_I = JNIEnv.GetMethodID (class_ref, "setClosePositionIndex", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Exact instances dispatch virtually; subclasses call this class's Java method
			// directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setClosePositionIndex_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClosePositionIndex", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for setDuration, bound through the handler named in its Register attribute.
		/// </summary>
		static Delegate cb_setDuration_I;
#pragma warning disable 0169
		static Delegate GetSetDuration_IHandler ()
		{
			if (cb_setDuration_I == null)
				cb_setDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDuration_I);
			return cb_setDuration_I;
		}

		static void n_SetDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's setDuration to the managed virtual method.
			__this.SetDuration (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setDuration with descriptor (I)V.
		/// </summary>
		static IntPtr id_setDuration_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setDuration", "(I)V", "GetSetDuration_IHandler")]
		public virtual unsafe void SetDuration (int p0)
		{
			// Takes an int, the same type as InterfaceConsts.DefaultDuration, so that constant can
			// be passed straight in.
			if (id_setDuration_I == IntPtr.Zero)
				id_setDuration_I = JNIEnv.GetMethodID (class_ref, "setDuration", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDuration_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDuration", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for setInRecyclerView, whose single parameter is a boolean.
		/// </summary>
		static Delegate cb_setInRecyclerView_Z;
#pragma warning disable 0169
		static Delegate GetSetInRecyclerView_ZHandler ()
		{
			if (cb_setInRecyclerView_Z == null)
				cb_setInRecyclerView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInRecyclerView_Z);
			return cb_setInRecyclerView_Z;
		}

		static void n_SetInRecyclerView_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the boolean from Java to the managed SetInRecyclerView.
			__this.SetInRecyclerView (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setInRecyclerView with descriptor (Z)V.
		/// </summary>
		static IntPtr id_setInRecyclerView_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setInRecyclerView' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setInRecyclerView", "(Z)V", "GetSetInRecyclerView_ZHandler")]
		public virtual unsafe void SetInRecyclerView (bool p0)
		{
			if (id_setInRecyclerView_Z == IntPtr.Zero)
				id_setInRecyclerView_Z = JNIEnv.GetMethodID (class_ref, "setInRecyclerView", "(Z)V");
			// The bool is stored as a JNI boolean in the single slot.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setInRecyclerView_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInRecyclerView", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for setInterpolator; its third parameter is the raw interpolator handle.
		/// </summary>
		static Delegate cb_setInterpolator_Landroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetSetInterpolator_Landroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_setInterpolator_Landroid_animation_TimeInterpolator_ == null)
				cb_setInterpolator_Landroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInterpolator_Landroid_animation_TimeInterpolator_);
			return cb_setInterpolator_Landroid_animation_TimeInterpolator_;
		}

		static void n_SetInterpolator_Landroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the handle as ITimeInterpolator without taking the caller's reference, then
			// forwards it.
			global::Android.Animation.ITimeInterpolator p0 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInterpolator (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setInterpolator taking a TimeInterpolator.
		/// </summary>
		static IntPtr id_setInterpolator_Landroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setInterpolator' and count(parameter)=1 and parameter[1][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("setInterpolator", "(Landroid/animation/TimeInterpolator;)V", "GetSetInterpolator_Landroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void SetInterpolator (global::Android.Animation.ITimeInterpolator p0)
		{
			if (id_setInterpolator_Landroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_setInterpolator_Landroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "setInterpolator", "(Landroid/animation/TimeInterpolator;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the interpolator's Java handle rather than the managed object itself.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setInterpolator_Landroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInterpolator", "(Landroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Delegate for setListener; the listener crosses JNI as a raw handle.
		/// </summary>
		static Delegate cb_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_Handler ()
		{
			if (cb_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_ == null)
				cb_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_);
			return cb_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_;
		}

		static void n_SetListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the listener handle as the managed IExpandableLayoutListener before the
			// managed SetListener is called.
			global::Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setListener taking the library's listener interface.
		/// </summary>
		static IntPtr id_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.github.brarilio.expandablelayout.ExpandableLayoutListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/github/brarilio/expandablelayout/ExpandableLayoutListener;)V", "GetSetListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_Handler")]
		public virtual unsafe void SetListener (global::Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListener p0)
		{
			// The descriptor names the listener's Java type with dots replaced by slashes, between
			// L and a semicolon.
			if (id_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_ == IntPtr.Zero)
				id_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/github/brarilio/expandablelayout/ExpandableLayoutListener;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue passes the listener's Java handle, so the listener must have a Java object
			// behind it for the Java side to receive it.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_github_brarilio_expandablelayout_ExpandableLayoutListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/github/brarilio/expandablelayout/ExpandableLayoutListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for the no-argument toggle.
		/// </summary>
		static Delegate cb_toggle;
#pragma warning disable 0169
		static Delegate GetToggleHandler ()
		{
			if (cb_toggle == null)
				cb_toggle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Toggle);
			return cb_toggle;
		}

		static void n_Toggle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's toggle on a subclass peer runs the managed Toggle through this callback.
			__this.Toggle ();
		}
#pragma warning restore 0169

		/// <summary>
		/// ID for toggle with descriptor ()V.
		/// </summary>
		static IntPtr id_toggle;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='toggle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toggle", "()V", "GetToggleHandler")]
		public virtual void Toggle ()
		{
			if (id_toggle == IntPtr.Zero)
				id_toggle = JNIEnv.GetMethodID (class_ref, "toggle", "()V");
			// Same virtual or nonvirtual choice as every other member, decided by comparing
			// GetType() with ThresholdType.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_toggle);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toggle", "()V"));
		}

		/// <summary>
		/// Delegate for the two-argument toggle, kept apart from the no-argument one because the
		/// signatures differ.
		/// </summary>
		static Delegate cb_toggle_JLandroid_animation_TimeInterpolator_;
#pragma warning disable 0169
		static Delegate GetToggle_JLandroid_animation_TimeInterpolator_Handler ()
		{
			if (cb_toggle_JLandroid_animation_TimeInterpolator_ == null)
				cb_toggle_JLandroid_animation_TimeInterpolator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr>) n_Toggle_JLandroid_animation_TimeInterpolator_);
			return cb_toggle_JLandroid_animation_TimeInterpolator_;
		}

		static void n_Toggle_JLandroid_animation_TimeInterpolator_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout __this = global::Java.Lang.Object.GetObject<global::Com.Github.Brarilio.Expandablelayout.ExpandableLinearLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the interpolator needs wrapping; the long arrives as a plain value.
			global::Android.Animation.ITimeInterpolator p1 = global::Java.Lang.Object.GetObject<global::Android.Animation.ITimeInterpolator> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Toggle (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for toggle taking a long and a TimeInterpolator.
		/// </summary>
		static IntPtr id_toggle_JLandroid_animation_TimeInterpolator_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout']/method[@name='toggle' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='android.animation.TimeInterpolator']]"
		[global::Android.Runtime.Register ("toggle", "(JLandroid/animation/TimeInterpolator;)V", "GetToggle_JLandroid_animation_TimeInterpolator_Handler")]
		public virtual unsafe void Toggle (long p0, global::Android.Animation.ITimeInterpolator p1)
		{
			if (id_toggle_JLandroid_animation_TimeInterpolator_ == IntPtr.Zero)
				id_toggle_JLandroid_animation_TimeInterpolator_ = JNIEnv.GetMethodID (class_ref, "toggle", "(JLandroid/animation/TimeInterpolator;)V");
			// Slot 0 holds the long, slot 1 the interpolator handle, in the order the descriptor
			// lists them.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_toggle_JLandroid_animation_TimeInterpolator_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toggle", "(JLandroid/animation/TimeInterpolator;)V"), __args);
		}

		/// <summary>
		/// Creates an IExpandableLayoutListenerImplementor with this layout as its constructor
		/// argument; each call makes a new one and nothing is cached.
		/// </summary>
		IExpandableLayoutListenerImplementor __CreateIExpandableLayoutListenerImplementor ()
		{
			return new IExpandableLayoutListenerImplementor (this);
		}

		/// <summary>
		/// Constants mirroring the Java class's static fields, each tied by Register to its Java
		/// field name; as C# const values they are copied into calling code at compile time, so a
		/// change reaches callers only when those callers are rebuilt.
		/// </summary>
		public static class InterfaceConsts {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout.InterfaceConsts']/field[@name='DEFAULT_DURATION']"
			[global::Android.Runtime.Register ("DEFAULT_DURATION")]
			public const int DefaultDuration = (int) 300L;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout.InterfaceConsts']/field[@name='DEFAULT_EXPANDED']"
			[global::Android.Runtime.Register ("DEFAULT_EXPANDED")]
			public const bool DefaultExpanded = (bool) false;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout.InterfaceConsts']/field[@name='HORIZONTAL']"
			[global::Android.Runtime.Register ("HORIZONTAL")]
			public const int Horizontal = (int) 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.github.brarilio.expandablelayout']/class[@name='ExpandableLinearLayout.InterfaceConsts']/field[@name='VERTICAL']"
			[global::Android.Runtime.Register ("VERTICAL")]
			public const int Vertical = (int) 1;
		}
	}
}
