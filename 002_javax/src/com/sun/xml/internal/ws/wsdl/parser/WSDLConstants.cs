/*
 * Collects the names a WSDL reader matches against: string constants for a prefix, namespace URIs
 * and unqualified attribute names, plus QName fields for WSDL and SOAP binding elements. The
 * strings are consts, fixed at compile time. The QNames are static readonly objects, set at most
 * once during type initialization and then shared by all readers. The nested __Fields class
 * repeats each member under the same name.
 */
namespace com.sun.xml.@internal.ws.wsdl.parser
{
	using System;

	public interface WSDLConstants
	{

		/// <summary>
		/// Const strings are copied into each caller when it is compiled, so a change here is seen
		/// only after callers are rebuilt.
		/// </summary>
		public const String PREFIX_NS_WSDL = "wsdl";

		/// <summary>
		/// Holds the XML Schema namespace URI.
		/// </summary>
		public const String NS_XMLNS = "http://www.w3.org/2001/XMLSchema";
		/// <summary>
		/// Namespace URI of WSDL 1.1.
		/// </summary>
		public const String NS_WSDL = "http://schemas.xmlsoap.org/wsdl/";
		/// <summary>
		/// Transport URI that a SOAP 1.1 binding uses to name HTTP as its transport.
		/// </summary>
		public const String NS_SOAP11_HTTP_BINDING = "http://schemas.xmlsoap.org/soap/http";

		/// <summary>
		/// A QName is an object, so it cannot be const. Static readonly means each of these can be
		/// assigned only during type initialization.
		/// </summary>
		public static readonly javax.xml.@namespace.QName QNAME_SCHEMA;
		public static readonly javax.xml.@namespace.QName QNAME_BINDING;
		public static readonly javax.xml.@namespace.QName QNAME_DEFINITIONS;
		public static readonly javax.xml.@namespace.QName QNAME_DOCUMENTATION;

		/// <summary>
		/// QName equality compares the namespace URI and local part and ignores the prefix, so
		/// these can be matched with equals against names read from any document.
		/// </summary>
		public static readonly javax.xml.@namespace.QName NS_SOAP_BINDING_ADDRESS;
		public static readonly javax.xml.@namespace.QName NS_SOAP_BINDING;
		public static readonly javax.xml.@namespace.QName NS_SOAP12_BINDING_ADDRESS;
		public static readonly javax.xml.@namespace.QName NS_SOAP12_BINDING;

		/// <summary>
		/// Plain strings name attributes without a namespace, unlike the QName fields around them.
		/// </summary>
		public const String ATTR_TRANSPORT = "transport";
		public static readonly javax.xml.@namespace.QName QNAME_IMPORT;
		public static readonly javax.xml.@namespace.QName QNAME_MESSAGE;
		public static readonly javax.xml.@namespace.QName QNAME_PART;
		public static readonly javax.xml.@namespace.QName QNAME_OPERATION;
		public static readonly javax.xml.@namespace.QName QNAME_INPUT;
		public static readonly javax.xml.@namespace.QName QNAME_OUTPUT;
		public static readonly javax.xml.@namespace.QName QNAME_PORT;
		public static readonly javax.xml.@namespace.QName QNAME_ADDRESS;
		public const String ATTR_LOCATION = "location";
		public static readonly javax.xml.@namespace.QName QNAME_PORT_TYPE;
		public static readonly javax.xml.@namespace.QName QNAME_FAULT;
		public static readonly javax.xml.@namespace.QName QNAME_SERVICE;

		public static readonly javax.xml.@namespace.QName QNAME_TYPES;
		/// <summary>
		/// Attribute names for an element's name and its target namespace, both unqualified.
		/// </summary>
		public const String ATTR_NAME = "name";
		public const String ATTR_TNS = "targetNamespace";

		/// <summary>
		/// Hidden from Java. Its const entries take the same compile-time strings, while its QName
		/// entries copy the references from the interface when __Fields is initialized.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const string PREFIX_NS_WSDL = WSDLConstants.PREFIX_NS_WSDL;
			public const string NS_XMLNS = WSDLConstants.NS_XMLNS;
			public const string NS_WSDL = WSDLConstants.NS_WSDL;
			public const string NS_SOAP11_HTTP_BINDING = WSDLConstants.NS_SOAP11_HTTP_BINDING;
			public static readonly javax.xml.@namespace.QName QNAME_SCHEMA = WSDLConstants.QNAME_SCHEMA;
			public static readonly javax.xml.@namespace.QName QNAME_BINDING = WSDLConstants.QNAME_BINDING;
			public static readonly javax.xml.@namespace.QName QNAME_DEFINITIONS = WSDLConstants.QNAME_DEFINITIONS;
			public static readonly javax.xml.@namespace.QName QNAME_DOCUMENTATION = WSDLConstants.QNAME_DOCUMENTATION;
			public static readonly javax.xml.@namespace.QName NS_SOAP_BINDING_ADDRESS = WSDLConstants.NS_SOAP_BINDING_ADDRESS;
			public static readonly javax.xml.@namespace.QName NS_SOAP_BINDING = WSDLConstants.NS_SOAP_BINDING;
			/// <summary>
			/// Listed in a different order from the interface, but each entry reads only its own
			/// source field, so the order changes nothing.
			/// </summary>
			public static readonly javax.xml.@namespace.QName NS_SOAP12_BINDING = WSDLConstants.NS_SOAP12_BINDING;
			public static readonly javax.xml.@namespace.QName NS_SOAP12_BINDING_ADDRESS = WSDLConstants.NS_SOAP12_BINDING_ADDRESS;
			public const string ATTR_TRANSPORT = WSDLConstants.ATTR_TRANSPORT;
			public static readonly javax.xml.@namespace.QName QNAME_IMPORT = WSDLConstants.QNAME_IMPORT;
			public static readonly javax.xml.@namespace.QName QNAME_MESSAGE = WSDLConstants.QNAME_MESSAGE;
			public static readonly javax.xml.@namespace.QName QNAME_PART = WSDLConstants.QNAME_PART;
			public static readonly javax.xml.@namespace.QName QNAME_OPERATION = WSDLConstants.QNAME_OPERATION;
			public static readonly javax.xml.@namespace.QName QNAME_INPUT = WSDLConstants.QNAME_INPUT;
			public static readonly javax.xml.@namespace.QName QNAME_OUTPUT = WSDLConstants.QNAME_OUTPUT;
			public static readonly javax.xml.@namespace.QName QNAME_PORT = WSDLConstants.QNAME_PORT;
			public static readonly javax.xml.@namespace.QName QNAME_ADDRESS = WSDLConstants.QNAME_ADDRESS;
			public const string ATTR_LOCATION = WSDLConstants.ATTR_LOCATION;
			public static readonly javax.xml.@namespace.QName QNAME_PORT_TYPE = WSDLConstants.QNAME_PORT_TYPE;
			public static readonly javax.xml.@namespace.QName QNAME_FAULT = WSDLConstants.QNAME_FAULT;
			public static readonly javax.xml.@namespace.QName QNAME_SERVICE = WSDLConstants.QNAME_SERVICE;
			public static readonly javax.xml.@namespace.QName QNAME_TYPES = WSDLConstants.QNAME_TYPES;
			public const string ATTR_NAME = WSDLConstants.ATTR_NAME;
			public const string ATTR_TNS = WSDLConstants.ATTR_TNS;
		}

	}

}
