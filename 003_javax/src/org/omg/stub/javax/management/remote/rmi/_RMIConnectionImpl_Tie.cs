/*
 * Receives CORBA requests for a management connection, reads each call's arguments from the
 * request stream, forwards them to the target object and writes back either a normal reply or an
 * exception reply. _invoke first narrows the operation by the character at index 3 of its name,
 * then matches the full name exactly. Overloaded operations therefore arrive under longer names
 * that spell out their parameter types. ReadValue, Reply and ExceptionReply all rely on ClassOf,
 * which turns a .NET type into the Java class a stream needs to read or write a value of that
 * type. Declared exceptions from the target become exception replies tagged with a repository id,
 * and every other failure is turned into a CORBA exception at the end of _invoke.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace org.omg.stub.javax.management.remote.rmi
{
	public partial class _RMIConnectionImpl_Tie : org.omg.CORBA_2_3.portable.ObjectImpl, global::javax.rmi.CORBA.Tie, org.omg.CORBA.portable.InvokeHandler
	{
		[ThrowsAttribute(new string[]
		{
			"org.omg.CORBA.SystemException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual org.omg.CORBA.portable.OutputStream _invoke(string str, org.omg.CORBA.portable.InputStream @is, org.omg.CORBA.portable.ResponseHandler rh)
		{
			// The outer try sorts failures. CORBA system exceptions pass through unchanged, and
			// every other exception, including failed casts and stream read errors, is wrapped as
			// UnknownException.
			try
			{
				// The cast is needed because read_value with a class argument belongs to the CORBA
				// 2.3 stream. A stream of another kind throws InvalidCastException here, which the
				// outer catch wraps.
				org.omg.CORBA_2_3.portable.InputStream input = (org.omg.CORBA_2_3.portable.InputStream)@is;
				// The fourth character splits the names into small groups before any string
				// compare. For example, "getAttribute" gives 'A', "close" gives 's', "invoke"
				// gives 'o' and "isRegistered" gives 'e'. A name shorter than four characters
				// makes charAt throw, and that exception ends in the outer general catch rather
				// than as BAD_OPERATION.
				switch (java.lang.String.instancehelper_charAt(str, 3))
				{
					// Group 'A' holds the four attribute operations, which all read the object
					// name first and the Subject last.
					case 'A':
						if (str == "getAttribute")
						{
							// Arguments must be read in exactly the order the caller wrote them,
							// because the stream carries no field names. Swapping two reads would
							// misparse every value after them.
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							string attribute = ReadValue<string>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							// result is declared before the try so it is definitely assigned
							// afterwards. Every catch returns, so code after the try runs only
							// when the call succeeded.
							object result;
							// Each exception listed here becomes an exception reply. Any other
							// exception thrown by the target falls through to the outer handler
							// and reaches the caller as UnknownException.
							try
							{
								result = this.target.getAttribute(name, attribute, subject);
							}
							catch (global::javax.management.MBeanException ex)
							{
								// ExceptionReply writes the repository id before the exception
								// value, so the caller can tell which exception to rebuild. These
								// id strings must match what the caller expects character for
								// character.
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.AttributeNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/AttributeNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// The result is an arbitrary object with no fixed declared type, so
							// writeAny sends it as a CORBA any, which carries its own type. Reply
							// would instead tag it with the static type object.
							org.omg.CORBA.portable.OutputStream reply = rh.createReply();
							global::javax.rmi.CORBA.Util.writeAny(reply, result);
							return reply;
						}
						// The compare is exact equality, so "getAttributes" never enters the
						// "getAttribute" branch even though one name is a prefix of the other.
						if (str == "getAttributes")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							// The attribute names arrive as a single string array value, not as
							// separate strings.
							string[] attributes = ReadValue<string[]>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.AttributeList result;
							try
							{
								result = this.target.getAttributes(name, attributes, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// Reply writes the AttributeList as a value tagged with the class
							// ClassOf gives for AttributeList.
							return Reply(rh, result);
						}
						if (str == "setAttribute")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							// The new value arrives wrapped in a MarshalledObject and is passed to
							// the target without being unwrapped here.
							global::java.rmi.MarshalledObject attribute = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.setAttribute(name, attribute, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.AttributeNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/AttributeNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.InvalidAttributeValueException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InvalidAttributeValueEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// A void operation answers with an empty normal reply, which tells the
							// caller the call succeeded.
							return rh.createReply();
						}
						if (str == "setAttributes")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject attributes = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.AttributeList result;
							try
							{
								result = this.target.setAttributes(name, attributes, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						// break leaves the switch when the name is in a known group but matches no
						// branch, which ends in BAD_OPERATION.
						break;
					case 'C':
						// getConnectionId takes no arguments, so nothing is read from the stream
						// before the call.
						if (str == "getConnectionId")
						{
							string result;
							try
							{
								result = this.target.getConnectionId();
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						break;
					// Group 'D' holds "getDefaultDomain" and "getDomains", which both read only
					// the Subject.
					case 'D':
						if (str == "getDefaultDomain")
						{
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							string result;
							try
							{
								result = this.target.getDefaultDomain(subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						if (str == "getDomains")
						{
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							string[] result;
							try
							{
								result = this.target.getDomains(subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// The domain names go back as one string array value.
							return Reply(rh, result);
						}
						break;
					case 'M':
						// getMBeanCount returns a boxed Integer, which Reply writes as a value of
						// class Integer rather than as a primitive IDL long.
						if (str == "getMBeanCount")
						{
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::java.lang.Integer result;
							try
							{
								result = this.target.getMBeanCount(subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						if (str == "getMBeanInfo")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.MBeanInfo result;
							try
							{
								result = this.target.getMBeanInfo(name, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.IntrospectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/IntrospectionEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						break;
					case 'N':
						// Group 'N' holds the add-listener operations. For the singular form,
						// filter and handback stay as the MarshalledObjects received, and the
						// reply carries no value.
						if (str == "addNotificationListener")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.management.ObjectName listener = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject filter = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::java.rmi.MarshalledObject handback = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.addNotificationListener(name, listener, filter, handback, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						if (str == "addNotificationListeners")
						{
							// Each of the three arrays is read as one value, in the order names,
							// filters, subjects, and passed on as read.
							global::javax.management.ObjectName[] names = ReadValue<global::javax.management.ObjectName[]>(input);
							global::java.rmi.MarshalledObject[] filters = ReadValue<global::java.rmi.MarshalledObject[]>(input);
							global::javax.security.auth.Subject[] subjects = ReadValue<global::javax.security.auth.Subject[]>(input);
							global::java.lang.Integer[] result;
							try
							{
								result = this.target.addNotificationListeners(names, filters, subjects);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// The Integer array result is written as one value tagged with the
							// Integer[] class.
							return Reply(rh, result);
						}
						break;
					// Group 'O' holds only "getObjectInstance".
					case 'O':
						if (str == "getObjectInstance")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.ObjectInstance result;
							try
							{
								result = this.target.getObjectInstance(name, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						break;
					// Every createMBean overload shares one Java name, and 'a' is the fourth
					// letter of "createMBean". Each overload is therefore told apart by a name
					// listing its parameter types. Each string must match the caller's name
					// exactly, or the call ends in BAD_OPERATION.
					case 'a':
						if (str == "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_security_auth_Subject")
						{
							string className = ReadValue<string>(input);
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.ObjectInstance result;
							try
							{
								result = this.target.createMBean(className, name, subject);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::javax.management.InstanceAlreadyExistsException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.NotCompliantMBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						// This overload also reads a loader name, and it adds
						// InstanceNotFoundException to the errors it reports.
						if (str == "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject")
						{
							string className = ReadValue<string>(input);
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.management.ObjectName loaderName = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.ObjectInstance result;
							try
							{
								result = this.target.createMBean(className, name, loaderName, subject);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::javax.management.InstanceAlreadyExistsException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.NotCompliantMBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", ex);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						// Parameters arrive as one MarshalledObject followed by a string array
						// signature, read in that order between the object name and the Subject.
						if (str == "createMBean__CORBA_WStringValue__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject")
						{
							string className = ReadValue<string>(input);
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject parameters = ReadValue<global::java.rmi.MarshalledObject>(input);
							string[] signature = ReadValue<string[]>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.ObjectInstance result;
							try
							{
								result = this.target.createMBean(className, name, parameters, signature, subject);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::javax.management.InstanceAlreadyExistsException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.NotCompliantMBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						// This is the fullest overload: loader name, parameters and signature
						// together, with the combined set of reported exceptions.
						if (str == "createMBean__CORBA_WStringValue__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__org_omg_boxedRMI_CORBA_seq1_WStringValue__javax_security_auth_Subject")
						{
							string className = ReadValue<string>(input);
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.management.ObjectName loaderName = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject parameters = ReadValue<global::java.rmi.MarshalledObject>(input);
							string[] signature = ReadValue<string[]>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::javax.management.ObjectInstance result;
							try
							{
								result = this.target.createMBean(className, name, loaderName, parameters, signature, subject);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::javax.management.InstanceAlreadyExistsException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceAlreadyExistsEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.NotCompliantMBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/NotCompliantMBeanEx:1.0", ex);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						break;
					// Group 'c' holds only "fetchNotifications".
					case 'c':
						if (str == "fetchNotifications")
						{
							// Primitives are read directly rather than as values: an IDL long long
							// (64-bit), an IDL long (32-bit), then another long long, matching the
							// long, int and long parameters.
							long clientSequenceNumber = input.read_longlong();
							int maxNotifications = input.read_long();
							long timeout = input.read_longlong();
							global::javax.management.remote.NotificationResult result;
							try
							{
								result = this.target.fetchNotifications(clientSequenceNumber, maxNotifications, timeout);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// The NotificationResult is written as a value of its own class.
							return Reply(rh, result);
						}
						break;
					// "unregisterMBean" and "isRegistered" both have 'e' as their fourth letter,
					// so they share this group.
					case 'e':
						if (str == "unregisterMBean")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.unregisterMBean(name, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.MBeanRegistrationException ex)
							{
								// MBeanRegistrationException is reported only by unregisterMBean
								// in this dispatch.
								return ExceptionReply(rh, "IDL:javax/management/MBeanRegistrationEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						if (str == "isRegistered")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							bool result;
							try
							{
								result = this.target.isRegistered(name, subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// A bool is written as a CORBA boolean primitive rather than as a
							// value, so Reply is not used here.
							org.omg.CORBA.portable.OutputStream reply = rh.createReply();
							reply.write_boolean(result);
							return reply;
						}
						break;
					// Group 'n' holds only "isInstanceOf", which reads the class name as a string
					// value between the object name and the Subject.
					case 'n':
						if (str == "isInstanceOf")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							string className = ReadValue<string>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							bool result;
							try
							{
								result = this.target.isInstanceOf(name, className, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							org.omg.CORBA.portable.OutputStream reply = rh.createReply();
							reply.write_boolean(result);
							return reply;
						}
						break;
					// 'o' is the fourth letter of both "invoke" and
					// "removeNotificationListener...", so this group holds four operations.
					case 'o':
						if (str == "invoke")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							string operationName = ReadValue<string>(input);
							global::java.rmi.MarshalledObject parameters = ReadValue<global::java.rmi.MarshalledObject>(input);
							string[] signature = ReadValue<string[]>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							object result;
							try
							{
								result = this.target.invoke(name, operationName, parameters, signature, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.MBeanException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/MBeanEx:1.0", ex);
							}
							catch (global::javax.management.ReflectionException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ReflectionEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							// As in getAttribute, the arbitrary result object is written as a
							// CORBA any.
							org.omg.CORBA.portable.OutputStream reply = rh.createReply();
							global::javax.rmi.CORBA.Util.writeAny(reply, result);
							return reply;
						}
						// The two removeNotificationListener overloads differ only by the filter
						// and handback arguments, so only their full names tell them apart.
						if (str == "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__javax_security_auth_Subject")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.management.ObjectName listener = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.removeNotificationListener(name, listener, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ListenerNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						if (str == "removeNotificationListener__javax_management_ObjectName__javax_management_ObjectName__java_rmi_MarshalledObject__java_rmi_MarshalledObject__javax_security_auth_Subject")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::javax.management.ObjectName listener = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject filter = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::java.rmi.MarshalledObject handback = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.removeNotificationListener(name, listener, filter, handback, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ListenerNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						if (str == "removeNotificationListeners")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							// Listener ids arrive as one array of boxed Integer values.
							global::java.lang.Integer[] listenerIds = ReadValue<global::java.lang.Integer[]>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							try
							{
								this.target.removeNotificationListeners(name, listenerIds, subject);
							}
							catch (global::javax.management.InstanceNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/InstanceNotFoundEx:1.0", ex);
							}
							catch (global::javax.management.ListenerNotFoundException ex)
							{
								return ExceptionReply(rh, "IDL:javax/management/ListenerNotFoundEx:1.0", ex);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						break;
					case 'r':
						// queryMBeans and queryNames read the same three arguments and differ only
						// in the target method they call. Both return a java.util.Set, which is
						// written as a value of class Set.
						if (str == "queryMBeans")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject query = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::java.util.Set result;
							try
							{
								result = this.target.queryMBeans(name, query, subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						if (str == "queryNames")
						{
							global::javax.management.ObjectName name = ReadValue<global::javax.management.ObjectName>(input);
							global::java.rmi.MarshalledObject query = ReadValue<global::java.rmi.MarshalledObject>(input);
							global::javax.security.auth.Subject subject = ReadValue<global::javax.security.auth.Subject>(input);
							global::java.util.Set result;
							try
							{
								result = this.target.queryNames(name, query, subject);
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return Reply(rh, result);
						}
						break;
					case 's':
						// 's' is the fourth letter of "close", the only name in this group, and
						// close reads no arguments.
						if (str == "close")
						{
							try
							{
								this.target.close();
							}
							catch (global::java.io.IOException ex)
							{
								return ExceptionReply(rh, "IDL:java/io/IOEx:1.0", ex);
							}
							return rh.createReply();
						}
						break;
				}
				// Reached when the fourth character names no group or the full name matches no
				// branch. BAD_OPERATION is a CORBA SystemException, so the first catch below
				// rethrows it unchanged.
				throw new org.omg.CORBA.BAD_OPERATION();
			}
			catch (org.omg.CORBA.SystemException)
			{
				// Rethrowing keeps CORBA system exceptions, such as BAD_OPERATION or errors from
				// the streams, from being wrapped a second time. This catch must stay before the
				// general one, or those exceptions would become UnknownException.
				throw;
			}
			catch (System.Exception ex)
			{
				// Any other exception, such as an undeclared exception from the target or a failed
				// cast in ReadValue, is converted by mapException and wrapped as UnknownException.
				throw new org.omg.CORBA.portable.UnknownException(ikvm.runtime.Util.mapException(ex));
			}
		}

		/// <summary>
		/// Gets the java.lang.Class for a .NET type through its type handle. The streams need this
		/// class to know what to read or how to tag what they write; for example,
		/// ClassOf&lt;string[]&gt;() supplies the class used to read an attribute name array.
		/// </summary>
		private static global::java.lang.Class ClassOf<T>()
		{
			return ikvm.runtime.Util.getClassFromTypeHandle(typeof(T).TypeHandle);
		}

		/// <summary>
		/// Reads one value expected to be of T's class, unwraps it with ToObject and casts it to T.
		/// Every T used here is a reference type, so a null value passes through as null, while a
		/// value of another type makes the cast throw and reaches the outer catch of _invoke.
		/// </summary>
		private static T ReadValue<T>(org.omg.CORBA_2_3.portable.InputStream input)
		{
			return (T)input.read_value(ClassOf<T>()).ToObject();
		}

		/// <summary>
		/// Creates a normal reply and writes value tagged with T's class, which is the declared
		/// type at the call site, for example AttributeList for getAttributes. The CORBA 2.3 cast
		/// is needed for the write_value overload that takes a class.
		/// </summary>
		private static org.omg.CORBA.portable.OutputStream Reply<T>(org.omg.CORBA.portable.ResponseHandler rh, T value)
		{
			org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream)rh.createReply();
			output.write_value(global::java.io.Serializable.Cast(value), ClassOf<T>());
			return output;
		}

		/// <summary>
		/// Works like Reply but on an exception reply. The repository id string goes first, then
		/// the exception value tagged with the class of the caught exception type T; the caller
		/// reads them in that same order.
		/// </summary>
		private static org.omg.CORBA.portable.OutputStream ExceptionReply<T>(org.omg.CORBA.portable.ResponseHandler rh, string id, T exception)
		{
			org.omg.CORBA_2_3.portable.OutputStream output = (org.omg.CORBA_2_3.portable.OutputStream)rh.createExceptionReply();
			output.write_string(id);
			output.write_value(global::java.io.Serializable.Cast(exception), ClassOf<T>());
			return output;
		}
	}
}
