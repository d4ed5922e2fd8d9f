/*
 * Serves incoming CORBA requests for an RMI connection: it decodes the operation name and
 * arguments, calls the matching method on target, and encodes either the result or a declared
 * exception into the reply stream. _invoke first picks a group of operations by the fourth
 * character of the name, then finds the exact operation by comparing the full string. It reads
 * each argument from the request in the order the caller wrote it and sends every reply through
 * ReplyWithValue or ReplyWithException. Both of those helpers use WriteValue, and ReadValue is its
 * counterpart on input. All three take a static class field by reference, so each field is filled
 * once and reused by later requests. Failures that are not declared exceptions become CORBA system
 * exceptions instead of replies.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using IKVM.Runtime;

namespace javax.management.remote.rmi
{
	public partial class _RMIConnectionImpl_Tie : org.omg.CORBA_2_3.portable.ObjectImpl, javax.rmi.CORBA.Tie, org.omg.CORBA.portable.InvokeHandler
	{
		/// <summary>
		/// Handles one request: the ORB supplies the operation name, the argument stream and a
		/// handler that creates the reply. The returned stream is either a normal reply carrying
		/// the result (empty for void methods) or an exception reply carrying a repository id and
		/// the exception value. A name that matches no branch falls out of the switch and throws
		/// BAD_OPERATION.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "org.omg.CORBA.SystemException" })]
		public virtual global::org.omg.CORBA.portable.OutputStream _invoke(string str, global::org.omg.CORBA.portable.InputStream @is, global::org.omg.CORBA.portable.ResponseHandler rh)
		{
			// The whole dispatch sits in one try so that any non-CORBA exception escaping a branch
			// reaches the UnknownException wrapper at the end, including target exceptions that no
			// inner catch names.
			try
			{
				// Value types are read through the CORBA 2.3 stream's read_value, so the incoming
				// stream is cast once here. If the ORB passes another stream type, the
				// InvalidCastException is caught by the outer handler and wrapped.
				global::org.omg.CORBA_2_3.portable.InputStream input = (global::org.omg.CORBA_2_3.portable.InputStream)@is;
				// Branches on the character at index 3 so each name is compared only against the
				// few names that share it; for example getAttribute gives 'A', createMBean gives
				// 'a' and close gives 's'. Case matters, so 'A' and 'a' are separate branches. A
				// name shorter than four characters makes charAt throw, and the outer catch wraps
				// that in UnknownException.
				switch (global::java.lang.String.instancehelper_charAt(str, 3))
				{
				// Covers getAttribute, getAttributes, setAttribute and setAttributes, whose fourth
				// letter is a capital A.
				case 'A':
				{
					// The comparison is exact: getAttribute and getAttributes share a prefix, but
					// only equal strings match, so the order of these tests does not matter.
					if (global::java.lang.String.instancehelper_equals(str, "getAttribute"))
					{
						// Arguments must be read in the same order and with the same types the
						// client wrote them; reading the Subject before the name would misparse
						// the stream. The ref field is filled on the first call and reused
						// afterwards.
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						string attribute = (string)ReadValue(input, ref ij, "java.lang.String");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						object result;
						// Only the declared checked exceptions are caught here and sent back as
						// exception replies. Anything else thrown by the target leaves this block
						// and is wrapped by the outer handler.
						try
						{
							result = this.target.getAttribute(name, attribute, subject);
						}
						catch (MBeanException e)
						{
							// The repository id follows the IDL form, with Exception shortened to
							// Ex and version 1.0. The client side uses this id to identify which
							// exception to rebuild from the value that follows it.
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (AttributeNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/AttributeNotFoundEx:1.0", e, ref ip, "javax.management.AttributeNotFoundException");
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// The attribute value is declared as a plain object, so writeAny encodes
						// it with its runtime type. write_value with a fixed class is not used
						// here.
						global::org.omg.CORBA.portable.OutputStream reply = rh.createReply();
						global::javax.rmi.CORBA.Util.writeAny(reply, result);
						return reply;
					}
					// Same pattern, but with a String array of attribute names; the result is an
					// AttributeList written as a value of that class.
					if (global::java.lang.String.instancehelper_equals(str, "getAttributes"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						// The class name is given in JVM array descriptor form, here an array of
						// java.lang.String, and the cached field holds that array class.
						string[] attributes = (string[])ReadValue(input, ref ib, "[Ljava.lang.String;");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						AttributeList result;
						try
						{
							result = this.target.getAttributes(name, attributes, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// The AttributeList goes out through the im field, which setAttributes
						// below shares.
						return ReplyWithValue(rh, result, ref im, "javax.management.AttributeList");
					}
					// The new attribute value arrives wrapped in a MarshalledObject; this layer
					// reads it as one value and does not look inside it.
					if (global::java.lang.String.instancehelper_equals(str, "setAttribute"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject attribute = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							// setAttribute has no result, and its catch list is the widest of the
							// four attribute operations because it adds
							// InvalidAttributeValueException.
							this.target.setAttribute(name, attribute, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (AttributeNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/AttributeNotFoundEx:1.0", e, ref ip, "javax.management.AttributeNotFoundException");
						}
						catch (InvalidAttributeValueException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InvalidAttributeValueEx:1.0", e, ref iu, "javax.management.InvalidAttributeValueException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// A void call still needs a reply: createReply with nothing written tells
						// the caller the call succeeded.
						return rh.createReply();
					}
					// Unlike setAttribute, this operation gets an AttributeList back from the
					// target, so its normal reply carries a value.
					if (global::java.lang.String.instancehelper_equals(str, "setAttributes"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject attributes = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						AttributeList result;
						try
						{
							result = this.target.setAttributes(name, attributes, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref im, "javax.management.AttributeList");
					}
					break;
				}
				// getConnectionId: g-e-t-C puts it under 'C'. It takes no arguments, so nothing is
				// read from the input stream before the call.
				case 'C':
				{
					if (global::java.lang.String.instancehelper_equals(str, "getConnectionId"))
					{
						string result;
						try
						{
							result = this.target.getConnectionId();
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// The String result is written as a value type through the same ij field
						// used when reading String arguments.
						return ReplyWithValue(rh, result, ref ij, "java.lang.String");
					}
					break;
				}
				// getDefaultDomain and getDomains both have D at index 3, and each takes only the
				// Subject.
				case 'D':
				{
					if (global::java.lang.String.instancehelper_equals(str, "getDefaultDomain"))
					{
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						string result;
						try
						{
							result = this.target.getDefaultDomain(subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ij, "java.lang.String");
					}
					if (global::java.lang.String.instancehelper_equals(str, "getDomains"))
					{
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						string[] result;
						try
						{
							result = this.target.getDomains(subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// The domain array is written with the String array field ib, the same one
						// getAttributes uses to read its names.
						return ReplyWithValue(rh, result, ref ib, "[Ljava.lang.String;");
					}
					break;
				}
				// getMBeanCount and getMBeanInfo share M at index 3.
				case 'M':
				{
					if (global::java.lang.String.instancehelper_equals(str, "getMBeanCount"))
					{
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						// The count is a boxed java.lang.Integer, so it is sent as a value, not as
						// a CORBA long.
						global::java.lang.Integer result;
						try
						{
							result = this.target.getMBeanCount(subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ii, "java.lang.Integer");
					}
					// getMBeanInfo adds IntrospectionException to the exceptions it reports back.
					if (global::java.lang.String.instancehelper_equals(str, "getMBeanInfo"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						MBeanInfo result;
						try
						{
							result = this.target.getMBeanInfo(name, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (IntrospectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/IntrospectionEx:1.0", e, ref it, "javax.management.IntrospectionException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ix, "javax.management.MBeanInfo");
					}
					break;
				}
				// Only the add-listener operations land here (a-d-d-N); the remove variants have
				// 'o' at index 3 and are handled in that case.
				case 'N':
				{
					// The listener is given as an ObjectName. The filter and handback follow as
					// MarshalledObjects, and all are read in this order before the Subject.
					if (global::java.lang.String.instancehelper_equals(str, "addNotificationListener"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						ObjectName listener = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject filter = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::java.rmi.MarshalledObject handback = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							// The MarshalledObjects are passed to the target exactly as read, with
							// no unwrapping here.
							this.target.addNotificationListener(name, listener, filter, handback, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return rh.createReply();
					}
					// The batch form reads arrays of names, filters and subjects and receives an
					// Integer array. That array is written through hz, the same field
					// removeNotificationListeners uses to read its ids.
					if (global::java.lang.String.instancehelper_equals(str, "addNotificationListeners"))
					{
						ObjectName[] names = (ObjectName[])ReadValue(input, ref ie, "[Ljavax.management.ObjectName;");
						global::java.rmi.MarshalledObject[] filters = (global::java.rmi.MarshalledObject[])ReadValue(input, ref ic, "[Ljava.rmi.MarshalledObject;");
						global::javax.security.auth.Subject[] subjects = (global::javax.security.auth.Subject[])ReadValue(input, ref ig, "[Ljavax.security.auth.Subject;");
						global::java.lang.Integer[] result;
						try
						{
							result = this.target.addNotificationListeners(names, filters, subjects);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref hz, "[Ljava.lang.Integer;");
					}
					break;
				}
				// getObjectInstance: g-e-t-O puts it under 'O'.
				case 'O':
				{
					if (global::java.lang.String.instancehelper_equals(str, "getObjectInstance"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						ObjectInstance result;
						try
						{
							result = this.target.getObjectInstance(name, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ja, "javax.management.ObjectInstance");
					}
					break;
				}
				// All four createMBean overloads share c-r-e-a. IDL has no overloading, so each
				// name carries its parameter types mangled into it, and each branch reads exactly
				// those arguments.
				case 'a':
				{
					// This overload takes only the class name, the object name and the Subject.
					if (global::java.lang.String.instancehelper_equals(str, "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_security_auth_Subject"))
					{
						string className = (string)ReadValue(input, ref ij, "java.lang.String");
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						ObjectInstance result;
						try
						{
							result = this.target.createMBean(className, name, subject);
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (InstanceAlreadyExistsException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", e, ref iq, "javax.management.InstanceAlreadyExistsException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (NotCompliantMBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", e, ref iz, "javax.management.NotCompliantMBeanException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ja, "javax.management.ObjectInstance");
					}
					// Adds a loader ObjectName after the object name, and also reports
					// InstanceNotFoundException.
					if (global::java.lang.String.instancehelper_equals(str, "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject"))
					{
						string className = (string)ReadValue(input, ref ij, "java.lang.String");
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						ObjectName loaderName = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						ObjectInstance result;
						try
						{
							result = this.target.createMBean(className, name, loaderName, subject);
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (InstanceAlreadyExistsException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", e, ref iq, "javax.management.InstanceAlreadyExistsException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (NotCompliantMBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", e, ref iz, "javax.management.NotCompliantMBeanException");
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ja, "javax.management.ObjectInstance");
					}
					// Constructor parameters travel as one MarshalledObject and the signature as a
					// String array; both are read between the object name and the Subject.
					if (global::java.lang.String.instancehelper_equals(str, "createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject"))
					{
						string className = (string)ReadValue(input, ref ij, "java.lang.String");
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject parameters = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						string[] signature = (string[])ReadValue(input, ref ib, "[Ljava.lang.String;");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						ObjectInstance result;
						try
						{
							result = this.target.createMBean(className, name, parameters, signature, subject);
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (InstanceAlreadyExistsException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", e, ref iq, "javax.management.InstanceAlreadyExistsException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (NotCompliantMBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", e, ref iz, "javax.management.NotCompliantMBeanException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ja, "javax.management.ObjectInstance");
					}
					// The fullest overload reads the loader name, then the parameters, then the
					// signature, followed by the Subject.
					if (global::java.lang.String.instancehelper_equals(str, "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject"))
					{
						string className = (string)ReadValue(input, ref ij, "java.lang.String");
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						ObjectName loaderName = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject parameters = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						string[] signature = (string[])ReadValue(input, ref ib, "[Ljava.lang.String;");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						ObjectInstance result;
						try
						{
							result = this.target.createMBean(className, name, loaderName, parameters, signature, subject);
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (InstanceAlreadyExistsException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", e, ref iq, "javax.management.InstanceAlreadyExistsException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (NotCompliantMBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", e, ref iz, "javax.management.NotCompliantMBeanException");
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref ja, "javax.management.ObjectInstance");
					}
					break;
				}
				// fetchNotifications: f-e-t-c lands under lower-case 'c'.
				case 'c':
				{
					if (global::java.lang.String.instancehelper_equals(str, "fetchNotifications"))
					{
						// The arguments are primitives, so they are read directly instead of as
						// values: a 64-bit long long for the sequence number, a 32-bit CORBA long
						// for the maximum count, and another long long for the timeout. The casts
						// select the base stream's primitive readers.
						long clientSequenceNumber = ((global::org.omg.CORBA.portable.InputStream)input).read_longlong();
						int maxNotifications = ((global::org.omg.CORBA.portable.InputStream)input).read_long();
						long timeout = ((global::org.omg.CORBA.portable.InputStream)input).read_longlong();
						NotificationResult result;
						try
						{
							result = this.target.fetchNotifications(clientSequenceNumber, maxNotifications, timeout);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// The result goes out as a NotificationResult value.
						return ReplyWithValue(rh, result, ref jd, "javax.management.remote.NotificationResult");
					}
					break;
				}
				// unregisterMBean (u-n-r-e) and isRegistered (i-s-R-e) share lower-case 'e'.
				case 'e':
				{
					if (global::java.lang.String.instancehelper_equals(str, "unregisterMBean"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							this.target.unregisterMBean(name, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (MBeanRegistrationException e)
						{
							// Only this branch names MBeanRegistrationException.
							return ReplyWithException(rh, "IDL:javax/management/MBeanRegistrationEx:1.0", e, ref iy, "javax.management.MBeanRegistrationException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// unregisterMBean has no result, so success is an empty reply.
						return rh.createReply();
					}
					if (global::java.lang.String.instancehelper_equals(str, "isRegistered"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						bool registered;
						try
						{
							registered = this.target.isRegistered(name, subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// A boolean result is written as a CORBA boolean on a plain reply, so no
						// class field is needed.
						global::org.omg.CORBA.portable.OutputStream reply = rh.createReply();
						reply.write_boolean(registered);
						return reply;
					}
					break;
				}
				// isInstanceOf: i-s-I-n gives 'n'.
				case 'n':
				{
					if (global::java.lang.String.instancehelper_equals(str, "isInstanceOf"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						string className = (string)ReadValue(input, ref ij, "java.lang.String");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						bool isInstance;
						try
						{
							isInstance = this.target.isInstanceOf(name, className, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						global::org.omg.CORBA.portable.OutputStream reply = rh.createReply();
						reply.write_boolean(isInstance);
						return reply;
					}
					break;
				}
				// invoke (i-n-v-o), both removeNotificationListener overloads and
				// removeNotificationListeners (r-e-m-o) all share 'o'.
				case 'o':
				{
					if (global::java.lang.String.instancehelper_equals(str, "invoke"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						string operationName = (string)ReadValue(input, ref ij, "java.lang.String");
						global::java.rmi.MarshalledObject parameters = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						string[] signature = (string[])ReadValue(input, ref ib, "[Ljava.lang.String;");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						object result;
						try
						{
							result = this.target.invoke(name, operationName, parameters, signature, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (MBeanException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/MBeanEx:1.0", e, ref iw, "javax.management.MBeanException");
						}
						catch (ReflectionException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ReflectionEx:1.0", e, ref jc, "javax.management.ReflectionException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// As with getAttribute, the operation's return value has no fixed type, so
						// writeAny encodes it with its runtime type.
						global::org.omg.CORBA.portable.OutputStream reply = rh.createReply();
						global::javax.rmi.CORBA.Util.writeAny(reply, result);
						return reply;
					}
					// The short overload takes only the two names and the Subject; its mangled
					// name lists those three parameter types.
					if (global::java.lang.String.instancehelper_equals(str, "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						ObjectName listener = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							this.target.removeNotificationListener(name, listener, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ListenerNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", e, ref iv, "javax.management.ListenerNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return rh.createReply();
					}
					// The long overload also reads the filter and handback MarshalledObjects, in
					// the same order addNotificationListener reads them.
					if (global::java.lang.String.instancehelper_equals(str, "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						ObjectName listener = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject filter = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::java.rmi.MarshalledObject handback = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							this.target.removeNotificationListener(name, listener, filter, handback, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ListenerNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", e, ref iv, "javax.management.ListenerNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return rh.createReply();
					}
					// Reads listener ids as an Integer array through hz, the field that also
					// writes the ids returned by addNotificationListeners. Whichever of the two
					// runs first fills it for both.
					if (global::java.lang.String.instancehelper_equals(str, "removeNotificationListeners"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.lang.Integer[] listenerIds = (global::java.lang.Integer[])ReadValue(input, ref hz, "[Ljava.lang.Integer;");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						try
						{
							this.target.removeNotificationListeners(name, listenerIds, subject);
						}
						catch (InstanceNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", e, ref ir, "javax.management.InstanceNotFoundException");
						}
						catch (ListenerNotFoundException e)
						{
							return ReplyWithException(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", e, ref iv, "javax.management.ListenerNotFoundException");
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return rh.createReply();
					}
					break;
				}
				// queryMBeans and queryNames (q-u-e-r) each take an ObjectName, a MarshalledObject
				// query and a Subject, and each returns a java.util.Set.
				case 'r':
				{
					if (global::java.lang.String.instancehelper_equals(str, "queryMBeans"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject query = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						global::java.util.Set result;
						try
						{
							// The query MarshalledObject is handed to the target as read.
							result = this.target.queryMBeans(name, query, subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// Both query results are written through the java.util.Set field il.
						return ReplyWithValue(rh, result, ref il, "java.util.Set");
					}
					if (global::java.lang.String.instancehelper_equals(str, "queryNames"))
					{
						ObjectName name = (ObjectName)ReadValue(input, ref jb, "javax.management.ObjectName");
						global::java.rmi.MarshalledObject query = (global::java.rmi.MarshalledObject)ReadValue(input, ref ik, "java.rmi.MarshalledObject");
						global::javax.security.auth.Subject subject = (global::javax.security.auth.Subject)ReadValue(input, ref je, "javax.security.auth.Subject");
						global::java.util.Set result;
						try
						{
							result = this.target.queryNames(name, query, subject);
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						return ReplyWithValue(rh, result, ref il, "java.util.Set");
					}
					break;
				}
				// close (c-l-o-s) is the only name with 's' at index 3.
				case 's':
				{
					if (global::java.lang.String.instancehelper_equals(str, "close"))
					{
						try
						{
							this.target.close();
						}
						catch (global::java.io.IOException e)
						{
							return ReplyWithException(rh, "IDL:java/io/IOEx:1.0", e, ref ih, "java.io.IOException");
						}
						// An empty reply confirms the close; if the target throws IOException, an
						// exception reply goes back instead.
						return rh.createReply();
					}
					break;
				}
				}
				// Reached when the fourth character matches no case, or when it matches a case but
				// no full name in that case does.
				throw new global::org.omg.CORBA.BAD_OPERATION();
			}
			catch (global::org.omg.CORBA.SystemException)
			{
				// This catch must stay ahead of the general one, so that BAD_OPERATION and other
				// CORBA system exceptions are rethrown unchanged instead of being wrapped.
				throw;
			}
			catch (global::System.Exception x)
			{
				// Every other exception is first passed through ikvm.runtime.Util.mapException and
				// then wrapped in UnknownException, which is itself a CORBA system exception. This
				// covers undeclared exceptions from the target and cast failures on the input.
				throw new global::org.omg.CORBA.portable.UnknownException(global::ikvm.runtime.Util.mapException(x));
			}
		}

		/// <summary>
		/// Reads one value-type argument. The class field is passed by ref, so the jh result is
		/// stored in the caller's static field on first use and later calls skip jh; className is
		/// used only while that field is null. The caller casts the value returned by ToObject to
		/// the expected type, so a stream holding a different type fails at that cast.
		/// </summary>
		private static object ReadValue(global::org.omg.CORBA_2_3.portable.InputStream input, ref global::java.lang.Class type, string className)
		{
			if (type == null)
			{
				type = jh(className);
			}
			return input.read_value(type).ToObject();
		}

		/// <summary>
		/// Writes one value with an explicit class; it is the counterpart of ReadValue and uses the
		/// same fill-once class field. The value is cast to java.io.Serializable because
		/// write_value takes that type.
		/// </summary>
		private static void WriteValue(global::org.omg.CORBA_2_3.portable.OutputStream output, object value, ref global::java.lang.Class type, string className)
		{
			global::java.io.Serializable serializable = global::java.io.Serializable.Cast(value);
			if (type == null)
			{
				type = jh(className);
			}
			output.write_value(serializable, type);
		}

		/// <summary>
		/// Starts a normal reply and writes the result into it. The reply is cast to the CORBA 2.3
		/// stream because write_value with a class argument is declared there.
		/// </summary>
		private static global::org.omg.CORBA.portable.OutputStream ReplyWithValue(global::org.omg.CORBA.portable.ResponseHandler rh, object value, ref global::java.lang.Class type, string className)
		{
			global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)rh.createReply();
			WriteValue(output, value, ref type, className);
			return output;
		}

		/// <summary>
		/// Builds an exception reply from createExceptionReply, writing the repository id first and
		/// then the exception as a value with its declared class.
		/// </summary>
		private static global::org.omg.CORBA.portable.OutputStream ReplyWithException(global::org.omg.CORBA.portable.ResponseHandler rh, string id, global::System.Exception exception, ref global::java.lang.Class type, string className)
		{
			global::org.omg.CORBA_2_3.portable.OutputStream output = (global::org.omg.CORBA_2_3.portable.OutputStream)rh.createExceptionReply();
			((global::org.omg.CORBA.portable.OutputStream)output).write_string(id);
			WriteValue(output, exception, ref type, className);
			return output;
		}
	}
}
