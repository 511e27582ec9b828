/*
 * Groups the program's fixed values into nested sealed classes reached as PublicConsts.Group.NAME,
 * so every caller uses the same spelling of each Active Directory attribute, object class, LDAP
 * filter and user-facing text. All members are compile-time consts, so the compiler copies each
 * value into the code that uses it and no instance or initialisation order is involved. The
 * AdValues group mixes attribute names, a partial container DN and duration units in Active
 * Directory's 100-nanosecond tick format.
 */
namespace LordeTro.SimplyPSO.Classes
{
    using System;

    /// <summary>
    /// Holds no data of its own; the nested classes act only as namespaces for constants, so no
    /// instance is needed to read any value.
    /// </summary>
    internal sealed class PublicConsts
    {
        public PublicConsts()
        {
        }

        /// <summary>
        /// General texts
        /// </summary>
        internal sealed class General
        {
            internal const string TITLE = "SimplyPSO by Northwind Software LTD.";
            internal const string PRODUCT_NAME = "SimplyPSO";
            internal const string COMPANY_NAME = "Northwind Software";
            internal const string COMPANY_WEB = @"http://www.northwind-software.example";
            /// <summary>
            /// Names the same Windows 'Application' event log that MESSAGE_ERROR points the user
            /// to, so the two texts must change together.
            /// </summary>
            internal const string EVENTLOG_NAME = "Application";
            /// <summary>
            /// A bare file name with no directory, so its location depends on how the code that
            /// opens it resolves relative paths.
            /// </summary>
            internal const string LOG_FILE = "SimplyPSO.log";
        }

        /// <summary>
        /// System Messages
        /// </summary>
        internal sealed class Messages
        {
            internal const string MESSAGE_ASSIGN_SUCCESS = "PSO Assigned Successfully!";
            internal const string MESSAGE_ASSIGN_FAILURE = "PSO Couldn't be Assigned...";
            internal const string MESSAGE_CREATE_SUCCESS = "PSO Created Successfully!";
            internal const string MESSAGE_SAVE_SUCCESS = "PSO Saved Successfully!";
            /// <summary>
            /// States the rule that the observation window must not exceed the lockout duration;
            /// holding the text does not enforce that rule.
            /// </summary>
            internal const string MESSAGE_WINDOW_DURATION = "The 'Account lockout observation window' value cannot be larger than the 'Account lockout duration' value.";
            internal const string MESSAGE_NO_EFFECTIVE_PSO = "- Effective PSO is not available or the current object is not a user...";
            internal const string MESSAGE_COPY = "\n\r Type 'Ctrl+C' to copy the contents of this message.\n\r";
            internal const string MESSAGE_MISSING_PARAMS = "Not all required fields on this form were filled correctly!";
            internal const string MESSAGE_ERROR = "An application error has occured. \n\r Please see the 'Application' event log for more information.";
        }

        /// <summary>
        /// Strings that relate to Active Directory
        /// </summary>
        internal sealed class AdValues
        {
            /// <summary>
            /// ADsPath of the RootDSE entry, whose defaultNamingContext and
            /// configurationNamingContext attributes give the domain and configuration partition
            /// DNs at run time.
            /// </summary>
            internal const string AD_ROOTDSE = @"LDAP://RootDSE";
            /// <summary>
            /// Ends in a comma, so it becomes a full distinguished name only once a domain DN such
            /// as the defaultNamingContext value is appended after it.
            /// </summary>
            internal const string AD_PSC = "CN=Password Settings Container,CN=System,";
            internal const string AD_DEFAULT_NAMING_CONTEXT = "defaultNamingContext";
            internal const string AD_CONFIGURATION_NAMING_CONTEXT = "configurationNamingContext";
            internal const string AD_OBJ_CLASS_TYPE = "objectCategory";
            internal const string AD_OBJ_CLASS = "objectClass";
            internal const string AD_OBJ_CLASS_USER = "user";
            internal const string AD_OBJ_CLASS_GROUP = "group";
            internal const string AD_OBJ_CLASS_PSO = "msDS-PasswordSettings";
            internal const string AD_OBJ_CLASS_ORGUNIT = "organizationalUnit";
            internal const string AD_OBJ_CLASS_CONTAINER = "container";
            internal const string AD_OBJ_CLASS_DEFAULT = "default";
            internal const string AD_OBJ_CLASS_BUILTIN_DOMAIN = "builtinDomain";
            internal const string AD_OBJ_CLASS_DOMAIN_DNS = "domainDNS";
            internal const string AD_GROUP_TYPE_PROP = "groupType";
            internal const string AD_DISPLAY_NAME_PROP = "displayName";
            internal const string AD_NAME_PROP = "name";
            internal const string AD_CLASS_PROP = "class";
            internal const string AD_CANONICAL_NAME_PROP = "canonicalName";
            internal const string AD_DISTINGUISHED_NAME_PROP = "distinguishedName";
            /// <summary>
            /// Signed 32-bit form of the groupType flags: security-enabled (0x80000000) plus global
            /// scope (0x2) is 2147483650, which wraps to -2147483646. It is stored as text.
            /// </summary>
            internal const string AD_GROUP_TYPE_GLOBAL_SECURITY = "-2147483646";
            /// <summary>
            /// Active Directory stores intervals as negative counts of 100-nanosecond ticks. One
            /// day is 24 × 3600 × 10,000,000 = 864,000,000,000 ticks, so 14 days is 14 × this
            /// value. The next two constants follow the same rule for 3600 and 60 seconds.
            /// </summary>
            internal const long AD_DURATION_DAY = -864000000000L;
            internal const long AD_DURATION_HOUR = -36000000000L;
            internal const long AD_DURATION_MINUTE = -600000000L;
        }

        /// <summary>
        /// Strings that relate to Active Directory Filters
        /// </summary>
        internal sealed class AdFilters
        {
            /// <summary>
            /// Matches every password settings object that has a name.
            /// </summary>
            internal const string AD_FILTER_PSO = "(&(objectCategory=msDS-PasswordSettings)(name=*))";
            /// <summary>
            /// Matches objects whose msDS-PSOApplied back-link is present, meaning at least one PSO
            /// is linked to them.
            /// </summary>
            internal const string AD_FILTER_APPLIED_PSO = "(&(msDS-PSOApplied=*))";
        }

        /// <summary>
        /// Strings that relate to PSO tasks
        /// </summary>
        internal sealed class PsoTasks
        {
            internal const string AD_TASK_EXISTING_PSO = "Link to an Existing PSO...";
            internal const string AD_TASK_NEW_PSO = "Link to a New PSO...";
            internal const string AD_TASK_MANAGE_PSO = "Manage all PSOs...";
        }

        /// <summary>
        /// Strings that relate to PSO parameters
        /// </summary>
        internal sealed class PsoParameters
        {
            /// <summary>
            /// Active Directory lets the PSO with the lowest precedence value win when several
            /// apply to the same user.
            /// </summary>
            internal const string PSO_PRIORITY = "msDS-PasswordSettingsPrecedence";
            internal const string PSO_REVERSIBLE_ENCRYPTION = "msDS-PasswordReversibleEncryptionEnabled";
            internal const string PSO_PASSWORD_HISTORY = "msDS-PasswordHistoryLength";
            internal const string PSO_PASSWORD_COMPLEX = "msDS-PasswordComplexityEnabled";
            internal const string PSO_MINIMUM_PASSWORD_LENGTH = "msDS-MinimumPasswordLength";
            /// <summary>
            /// The age, window and duration attributes use the negative tick units defined in
            /// AdValues.
            /// </summary>
            internal const string PSO_MINIMUM_PASSWORD_AGE = "msDS-MinimumPasswordAge";
            internal const string PSO_MAXIMUM_PASSWORD_AGE = "msDS-MaximumPasswordAge";
            internal const string PSO_LOCKOUT_THRESHOLD = "msDS-LockoutThreshold";
            internal const string PSO_LOCKOUT_WINDOW = "msDS-LockoutObservationWindow";
            internal const string PSO_LOCKOUT_DURATION = "msDS-LockoutDuration";
            /// <summary>
            /// Forward link written on the PSO to name its target users or groups; msDS-PSOApplied
            /// is the back-link that the target carries.
            /// </summary>
            internal const string PSO_APPLIES_TO = "msDS-PSOAppliesTo";
            internal const string PSO_APPLIED = "msDS-PSOApplied";
            internal const string PSO_EFFECTIVE = "msDS-ResultantPSO";
        }
    }
}
