/*
 * Holds the member-submission WS-Addressing names: QName fields declared without initializers
 * here, and string constants for namespaces, element names, fault texts and an anonymous endpoint
 * reference. The nested __Fields class repeats every string constant as its own literal and copies
 * each QName reference in its static constructor, so both places must be edited together.
 */
namespace com.sun.xml.@internal.ws.addressing.v200408
{
	public interface MemberSubmissionAddressingConstants
	{
		/// <summary>
		/// None of the eleven QName fields has an initializer in this code; __Fields sees whatever
		/// each one holds when its static constructor runs.
		/// </summary>
		public static readonly global::javax.xml.@namespace.QName WSA_ADDRESS_QNAME;
		public static readonly global::javax.xml.@namespace.QName INVALID_MAP_QNAME;
		public static readonly global::javax.xml.@namespace.QName MAP_REQUIRED_QNAME;
		public static readonly global::javax.xml.@namespace.QName DESTINATION_UNREACHABLE_QNAME;
		public static readonly global::javax.xml.@namespace.QName ACTION_NOT_SUPPORTED_QNAME;
		public static readonly global::javax.xml.@namespace.QName ENDPOINT_UNAVAILABLE_QNAME;
		public static readonly global::javax.xml.@namespace.QName PROBLEM_ACTION_QNAME;
		public static readonly global::javax.xml.@namespace.QName PROBLEM_HEADER_QNAME_QNAME;
		public static readonly global::javax.xml.@namespace.QName FAULT_DETAIL_QNAME;
		public static readonly global::javax.xml.@namespace.QName MEX_METADATA;
		public static readonly global::javax.xml.@namespace.QName MEX_METADATA_SECTION;
		public const string WSA_NAMESPACE_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
		/// <summary>
		/// Same text as WSA_NAMESPACE_NAME but a separate constant, so the two can be changed
		/// independently.
		/// </summary>
		public const string WSA_NAMESPACE_WSDL_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
		/// <summary>
		/// WSA_NAMESPACE_NAME with "/policy" appended, written out as a literal rather than built
		/// from that constant.
		/// </summary>
		public const string WSA_NAMESPACE_POLICY_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing/policy";
		public const string WSA_SERVICENAME_NAME = "ServiceName";
		public const string WSA_PORTTYPE_NAME = "PortType";
		public const string WSA_PORTNAME_NAME = "PortName";
		public const string WSA_ADDRESS_NAME = "Address";
		/// <summary>
		/// Also a literal extension of the namespace, here with "/role/anonymous"; ANONYMOUS_EPR
		/// repeats this same text inside its Address element.
		/// </summary>
		public const string WSA_ANONYMOUS_ADDRESS = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";
		public const string WSA_NONE_ADDRESS = "";
		/// <summary>
		/// The namespace followed by "/fault", again written out in full.
		/// </summary>
		public const string WSA_DEFAULT_FAULT_ACTION = "http://schemas.xmlsoap.org/ws/2004/08/addressing/fault";
		/// <summary>
		/// Carries one %s placeholder, so a formatter must fill it with one argument before use;
		/// the four texts below contain no placeholder.
		/// </summary>
		public const string ACTION_NOT_SUPPORTED_TEXT = "The \"%s\" cannot be processed at the receiver.";
		public const string DESTINATION_UNREACHABLE_TEXT = "No route can be determined to reach the destination role defined by the WS-Addressing To.";
		public const string ENDPOINT_UNAVAILABLE_TEXT = "The endpoint is unable to process the message at this time.";
		public const string INVALID_MAP_TEXT = "A message information header is not valid and the message cannot be processed.";
		public const string MAP_REQUIRED_TEXT = "A required message information header, To, MessageID, or Action, is not present.";
		/// <summary>
		/// An XML fragment split over two literals that the compiler joins. Its namespace and
		/// address are typed out rather than taken from WSA_NAMESPACE_NAME and
		/// WSA_ANONYMOUS_ADDRESS, so editing those constants does not change it. Line breaks inside
		/// are \n, followed by four spaces of indent.
		/// </summary>
		public const string ANONYMOUS_EPR = "<EndpointReference xmlns=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">\n    <Address>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous" +
    "</Address>\n</EndpointReference>";
		public const string MEX_METADATA_DIALECT_ATTRIBUTE = "Dialect";
		/// <summary>
		/// Holds the WSDL 1.1 namespace URI.
		/// </summary>
		public const string MEX_METADATA_DIALECT_VALUE = "http://schemas.xmlsoap.org/wsdl/";

		/// <summary>
		/// Mirror of the interface members for code that reaches them through a class. Constants
		/// are compiled into callers, so callers must be rebuilt after a literal here changes.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			/// <summary>
			/// Each literal must stay identical to its interface twin.
			/// </summary>
			public const string WSA_NAMESPACE_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
			public const string WSA_NAMESPACE_WSDL_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
			public const string WSA_NAMESPACE_POLICY_NAME = "http://schemas.xmlsoap.org/ws/2004/08/addressing/policy";
			public const string WSA_SERVICENAME_NAME = "ServiceName";
			public const string WSA_PORTTYPE_NAME = "PortType";
			public const string WSA_PORTNAME_NAME = "PortName";
			public const string WSA_ADDRESS_NAME = "Address";
			/// <summary>
			/// The QName fields here sit among the constants in a different order than above; the
			/// order does not matter, since only the static constructor sets them.
			/// </summary>
			public readonly static global::javax.xml.@namespace.QName WSA_ADDRESS_QNAME;
			public const string WSA_ANONYMOUS_ADDRESS = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";
			public const string WSA_NONE_ADDRESS = "";
			public const string WSA_DEFAULT_FAULT_ACTION = "http://schemas.xmlsoap.org/ws/2004/08/addressing/fault";
			public readonly static global::javax.xml.@namespace.QName INVALID_MAP_QNAME;
			public readonly static global::javax.xml.@namespace.QName MAP_REQUIRED_QNAME;
			public readonly static global::javax.xml.@namespace.QName DESTINATION_UNREACHABLE_QNAME;
			public readonly static global::javax.xml.@namespace.QName ACTION_NOT_SUPPORTED_QNAME;
			public readonly static global::javax.xml.@namespace.QName ENDPOINT_UNAVAILABLE_QNAME;
			public const string ACTION_NOT_SUPPORTED_TEXT = "The \"%s\" cannot be processed at the receiver.";
			public const string DESTINATION_UNREACHABLE_TEXT = "No route can be determined to reach the destination role defined by the WS-Addressing To.";
			public const string ENDPOINT_UNAVAILABLE_TEXT = "The endpoint is unable to process the message at this time.";
			public const string INVALID_MAP_TEXT = "A message information header is not valid and the message cannot be processed.";
			public const string MAP_REQUIRED_TEXT = "A required message information header, To, MessageID, or Action, is not present.";
			public readonly static global::javax.xml.@namespace.QName PROBLEM_ACTION_QNAME;
			public readonly static global::javax.xml.@namespace.QName PROBLEM_HEADER_QNAME_QNAME;
			public readonly static global::javax.xml.@namespace.QName FAULT_DETAIL_QNAME;
			public const string ANONYMOUS_EPR = "<EndpointReference xmlns=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">\n    <Address>http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous" +
    "</Address>\n</EndpointReference>";
			public readonly static global::javax.xml.@namespace.QName MEX_METADATA;
			public readonly static global::javax.xml.@namespace.QName MEX_METADATA_SECTION;
			public const string MEX_METADATA_DIALECT_ATTRIBUTE = "Dialect";
			public const string MEX_METADATA_DIALECT_VALUE = "http://schemas.xmlsoap.org/wsdl/";

			/// <summary>
			/// Copies the eleven QName references from the interface; the mirror shares the same
			/// objects rather than copies of them.
			/// </summary>
			static __Fields()
			{
				WSA_ADDRESS_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.WSA_ADDRESS_QNAME;
				INVALID_MAP_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.INVALID_MAP_QNAME;
				MAP_REQUIRED_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.MAP_REQUIRED_QNAME;
				DESTINATION_UNREACHABLE_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.DESTINATION_UNREACHABLE_QNAME;
				ACTION_NOT_SUPPORTED_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.ACTION_NOT_SUPPORTED_QNAME;
				ENDPOINT_UNAVAILABLE_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.ENDPOINT_UNAVAILABLE_QNAME;
				PROBLEM_ACTION_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.PROBLEM_ACTION_QNAME;
				PROBLEM_HEADER_QNAME_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.PROBLEM_HEADER_QNAME_QNAME;
				FAULT_DETAIL_QNAME = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.FAULT_DETAIL_QNAME;
				MEX_METADATA = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.MEX_METADATA;
				MEX_METADATA_SECTION = global::com.sun.xml.@internal.ws.addressing.v200408.MemberSubmissionAddressingConstants.MEX_METADATA_SECTION;
			}
		}
	}
}
