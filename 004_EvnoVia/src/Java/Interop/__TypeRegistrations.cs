/*
 * Tells the Android runtime how to find the managed type for a Java class in ten Java packages.
 * RegisterPackages hands TypeManager a list of package prefixes and a matching list of converter
 * callbacks. Each converter fills its own static table of "java:managed" name pairs on its first
 * call, then passes it to Lookup. Lookup gets the managed type name for the requested Java class
 * from TypeManager and loads that type by name. Adding a class means adding one pair to the table
 * of its package. Adding a package means adding a prefix, a converter and a table.
 */
using System;

using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {
		/// <summary>
		/// One table per registered package, each null until its converter first runs. The field
		/// names use different words than the package paths they serve, so match a field to its
		/// package through the converter that fills it.
		/// </summary>
		static string[] package_com_evnovia_agent_mappings;
		static string[] package_com_evnovia_agent_comm_mappings;
		static string[] package_com_evnovia_agent_comm_ssl_mappings;
		static string[] package_com_evnovia_agent_conf_mappings;
		static string[] package_com_evnovia_agent_crash_mappings;
		static string[] package_com_evnovia_agent_data_mappings;
		static string[] package_com_evnovia_agent_db_mappings;
		static string[] package_com_evnovia_agent_metrics_mappings;
		static string[] package_com_evnovia_agent_util_mappings;
		static string[] package_com_evnovia_app_mappings;

		/// <summary>
		/// Registers all ten packages in one call; until it has run, none of these tables can be
		/// reached.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The prefix array and the converter array are matched by position, so the converter
			// at index i serves the prefix at index i. Reordering or removing an entry in only one
			// array pairs a package with another package's table.
			TypeManager.RegisterPackages (new []{
			    		"com/prisatix/android/agent",
			    		"com/prisatix/android/agent/comm",
			    		"com/prisatix/android/agent/comm/ssl",
			    		"com/prisatix/android/agent/conf",
			    		"com/prisatix/android/agent/crash",
			    		"com/prisatix/android/agent/data",
			    		"com/prisatix/android/agent/db",
			    		"com/prisatix/android/agent/metrics",
			    		"com/prisatix/android/agent/util",
			    		"com/prisatix/android/app"
			    	}, new Converter<string, Type> [] {
			new Converter<string, Type> (lookup_com_evnovia_agent_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_comm_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_comm_ssl_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_conf_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_crash_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_data_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_db_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_metrics_package),
			new Converter<string, Type> (lookup_com_evnovia_agent_util_package),
			new Converter<string, Type> (lookup_com_evnovia_app_package),
			});
		}

		/// <summary>
		/// Shared by every converter: it turns a table and a Java class name into a managed Type,
		/// or null.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// A null result means the class has no pair in this table, and Lookup then returns
			// null without trying to load a type.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType with only a name returns null when it cannot find the type. So a pair
			// whose managed name does not load gives null, the same as a missing pair.
			return t == null ? null : Type.GetType (t);
		}

		/// <summary>
		/// Serves the com/prisatix/android/agent prefix, the first in the registration list.
		/// </summary>
		static Type lookup_com_evnovia_agent_package (string klass)
		{
			// The table is built on first use and kept for later calls. There is no lock, so two
			// threads arriving together may each build one. Both build the same contents, so
			// either one can stay.
			if (package_com_evnovia_agent_mappings == null) {
				// Each entry is the Java class path, a colon, then the managed type name. A nested
				// Java class, marked with $, such as CalloutTable$CTElement, maps to a managed
				// name with /, here EvnoVia.CalloutTable/CTElement.
				package_com_evnovia_agent_mappings = new string[]{
					"com/prisatix/android/agent/ActionThreadLocal:EvnoVia.ActionThreadLocal",
					"com/prisatix/android/agent/AdkSettings:EvnoVia.AdkSettings",
					"com/prisatix/android/agent/AppFgBgStateListener:EvnoVia.AppFgBgStateListener",
					"com/prisatix/android/agent/BasicSegment:EvnoVia.BasicSegment",
					"com/prisatix/android/agent/CalloutTable:EvnoVia.CalloutTable",
					"com/prisatix/android/agent/CalloutTable$CTElement:EvnoVia.CalloutTable/CTElement",
					"com/prisatix/android/agent/CalloutTable$PendingItem:EvnoVia.CalloutTable/PendingItem",
					"com/prisatix/android/agent/CommunicationManager:EvnoVia.CommunicationManager",
					"com/prisatix/android/agent/CommunicationManager$DataSendTimerTask:EvnoVia.CommunicationManager/DataSendTimerTask",
					"com/prisatix/android/agent/CommunicationManager$EventSenderThread:EvnoVia.CommunicationManager/EventSenderThread",
					"com/prisatix/android/agent/CommunicationManager$PostCrashReportThread:EvnoVia.CommunicationManager/PostCrashReportThread",
					"com/prisatix/android/agent/CommunicationManager$WriteLock:EvnoVia.CommunicationManager/WriteLock",
					"com/prisatix/android/agent/ConnectionAttemptMonitor:EvnoVia.ConnectionAttemptMonitor",
					"com/prisatix/android/agent/ConnectionAttemptMonitor$AttemptTimer:EvnoVia.ConnectionAttemptMonitor/AttemptTimer",
					"com/prisatix/android/agent/CookieCreator:EvnoVia.CookieCreator",
					"com/prisatix/android/agent/Core:EvnoVia.Core",
					"com/prisatix/android/agent/CrashReporter:EvnoVia.CrashReporter",
					"com/prisatix/android/agent/CrashSegment:EvnoVia.CrashSegment",
					"com/prisatix/android/agent/CustomSegment:EvnoVia.CustomSegment",
					"com/prisatix/android/agent/DTXActionImpl:EvnoVia.DTXActionImpl",
					"com/prisatix/android/agent/DTXActionImpl$ActionLeaveNotification:EvnoVia.DTXActionImpl/ActionLeaveNotification",
					"com/prisatix/android/agent/DTXAutoAction:EvnoVia.DTXAutoAction",
					"com/prisatix/android/agent/Prisatix:EvnoVia.Prisatix",
					"com/prisatix/android/agent/ErrorSegment:EvnoVia.ErrorSegment",
					"com/prisatix/android/agent/EventType:EvnoVia.EventType",
					"com/prisatix/android/agent/Global:EvnoVia.Global",
					"com/prisatix/android/agent/LcAction:EvnoVia.LcAction",
					"com/prisatix/android/agent/RootDetector:EvnoVia.RootDetector",
					"com/prisatix/android/agent/SegmentConstants:EvnoVia.SegmentConstants",
					"com/prisatix/android/agent/TimeLineProvider:EvnoVia.TimeLineProvider",
					"com/prisatix/android/agent/TimeSyncManager:EvnoVia.TimeSyncManager",
					"com/prisatix/android/agent/Version:EvnoVia.Version",
					"com/prisatix/android/agent/VisitSegment:EvnoVia.VisitSegment",
					"com/prisatix/android/agent/WebReqSegment:EvnoVia.WebReqSegment",
					"com/prisatix/android/agent/WebReqTag:EvnoVia.WebReqTag",
					"com/prisatix/android/agent/WebRequestTiming:EvnoVia.WebRequestTiming",
					"com/prisatix/android/agent/WebReqUrlFilter:EvnoVia.WebReqUrlFilter",
					"com/prisatix/android/agent/WebReqUrlFilter$FilterType:EvnoVia.WebReqUrlFilter/FilterType",
					"com/prisatix/android/agent/WebReqUrlFilterManager:EvnoVia.WebReqUrlFilterManager",
				};
			}
			// For example, klass "com/prisatix/android/agent/Core" should match the pair ending in
			// "EvnoVia.Core", and Lookup then loads that type.
			return Lookup (package_com_evnovia_agent_mappings, klass);
		}

		/// <summary>
		/// Serves the comm prefix with the same lazy build-then-lookup steps as the agent
		/// converter.
		/// </summary>
		static Type lookup_com_evnovia_agent_comm_package (string klass)
		{
			if (package_com_evnovia_agent_comm_mappings == null) {
				package_com_evnovia_agent_comm_mappings = new string[]{
					"com/prisatix/android/agent/comm/CommHandler:EvnoVia.Comm.CommHandler",
					"com/prisatix/android/agent/comm/CommunicationProblemListenerTask:EvnoVia.Comm.CommunicationProblemListenerTask",
					"com/prisatix/android/agent/comm/ConfigResponse:EvnoVia.Comm.ConfigResponse",
					"com/prisatix/android/agent/comm/HttpConstants:EvnoVia.Comm.HttpConstants",
					"com/prisatix/android/agent/comm/HttpResponse:EvnoVia.Comm.HttpResponse",
					"com/prisatix/android/agent/comm/InvalidResponseException:EvnoVia.Comm.InvalidResponseException",
					"com/prisatix/android/agent/comm/MonitoringDataPacket:EvnoVia.Comm.MonitoringDataPacket",
					"com/prisatix/android/agent/comm/RequestExecutor:EvnoVia.Comm.RequestExecutor",
					"com/prisatix/android/agent/comm/TimeSyncResponse:EvnoVia.Comm.TimeSyncResponse",
				};
			}
			// A class outside this table, such as one from the comm/ssl subpackage, finds no pair
			// here and gives null. That subpackage has its own prefix and converter.
			return Lookup (package_com_evnovia_agent_comm_mappings, klass);
		}

		/// <summary>
		/// Serves comm/ssl, whose table holds two trust manager classes.
		/// </summary>
		static Type lookup_com_evnovia_agent_comm_ssl_package (string klass)
		{
			if (package_com_evnovia_agent_comm_ssl_mappings == null) {
				package_com_evnovia_agent_comm_ssl_mappings = new string[]{
					"com/prisatix/android/agent/comm/ssl/LocalX509TrustManager:EvnoVia.Comm.Ssl.LocalX509TrustManager",
					"com/prisatix/android/agent/comm/ssl/SimpleX509TrustManager:EvnoVia.Comm.Ssl.SimpleX509TrustManager",
				};
			}
			// For example, klass "com/prisatix/android/agent/comm/ssl/SimpleX509TrustManager"
			// should match the pair for EvnoVia.Comm.Ssl.SimpleX509TrustManager.
			return Lookup (package_com_evnovia_agent_comm_ssl_mappings, klass);
		}

		/// <summary>
		/// Serves the conf prefix, nine entries of configuration and builder types.
		/// </summary>
		static Type lookup_com_evnovia_agent_conf_package (string klass)
		{
			if (package_com_evnovia_agent_conf_mappings == null) {
				package_com_evnovia_agent_conf_mappings = new string[]{
					"com/prisatix/android/agent/conf/AgentMode:EvnoVia.Conf.AgentMode",
					"com/prisatix/android/agent/conf/AppMonConfigurationBuilder:EvnoVia.Conf.AppMonConfigurationBuilder",
					"com/prisatix/android/agent/conf/BuilderUtil:EvnoVia.Conf.BuilderUtil",
					"com/prisatix/android/agent/conf/Configuration:EvnoVia.Conf.Configuration",
					"com/prisatix/android/agent/conf/ConfigurationBuilder:EvnoVia.Conf.ConfigurationBuilder",
					"com/prisatix/android/agent/conf/DataCollectionLevel:EvnoVia.Conf.DataCollectionLevel",
					"com/prisatix/android/agent/conf/PrisatixConfigurationBuilder:EvnoVia.Conf.PrisatixConfigurationBuilder",
					"com/prisatix/android/agent/conf/InternalConfiguration:EvnoVia.Conf.InternalConfiguration",
					"com/prisatix/android/agent/conf/PrivacyConfiguration:EvnoVia.Conf.PrivacyConfiguration",
				};
			}
			return Lookup (package_com_evnovia_agent_conf_mappings, klass);
		}

		/// <summary>
		/// Serves the crash prefix. One entry is the nested handler class, written with $ on the
		/// Java side and / on the managed side.
		/// </summary>
		static Type lookup_com_evnovia_agent_crash_package (string klass)
		{
			if (package_com_evnovia_agent_crash_mappings == null) {
				package_com_evnovia_agent_crash_mappings = new string[]{
					"com/prisatix/android/agent/crash/CrashCatcher:EvnoVia.Crash.CrashCatcher",
					"com/prisatix/android/agent/crash/CrashCatcher$DTXAgentUncaughtExceptionHandler:EvnoVia.Crash.CrashCatcher/DTXAgentUncaughtExceptionHandler",
					"com/prisatix/android/agent/crash/CrashProcessor:EvnoVia.Crash.CrashProcessor",
				};
			}
			return Lookup (package_com_evnovia_agent_crash_mappings, klass);
		}

		/// <summary>
		/// Serves the data prefix, including the nested LcDataConstants$LcState.
		/// </summary>
		static Type lookup_com_evnovia_agent_data_package (string klass)
		{
			if (package_com_evnovia_agent_data_mappings == null) {
				package_com_evnovia_agent_data_mappings = new string[]{
					"com/prisatix/android/agent/data/LcDataConstants:EvnoVia.Data.LcDataConstants",
					"com/prisatix/android/agent/data/LcDataConstants$LcState:EvnoVia.Data.LcDataConstants/LcState",
					"com/prisatix/android/agent/data/RandomFactory:EvnoVia.Data.RandomFactory",
					"com/prisatix/android/agent/data/Session:EvnoVia.Data.Session",
					"com/prisatix/android/agent/data/TimeSyncInfo:EvnoVia.Data.TimeSyncInfo",
				};
			}
			return Lookup (package_com_evnovia_agent_data_mappings, klass);
		}

		/// <summary>
		/// Serves the db prefix, including the nested DatabaseWriteQueue$DatabaseRecord.
		/// </summary>
		static Type lookup_com_evnovia_agent_db_package (string klass)
		{
			if (package_com_evnovia_agent_db_mappings == null) {
				package_com_evnovia_agent_db_mappings = new string[]{
					"com/prisatix/android/agent/db/DataAccessObject:EvnoVia.DB.DataAccessObject",
					"com/prisatix/android/agent/db/DatabaseWriteQueue:EvnoVia.DB.DatabaseWriteQueue",
					"com/prisatix/android/agent/db/DatabaseWriteQueue$DatabaseRecord:EvnoVia.DB.DatabaseWriteQueue/DatabaseRecord",
					"com/prisatix/android/agent/db/EventsDbHelper:EvnoVia.DB.EventsDbHelper",
					"com/prisatix/android/agent/db/MonitoringDataEntity:EvnoVia.DB.MonitoringDataEntity",
					"com/prisatix/android/agent/db/ParmDbHelper:EvnoVia.DB.ParmDbHelper",
				};
			}
			return Lookup (package_com_evnovia_agent_db_mappings, klass);
		}

		/// <summary>
		/// Serves the metrics prefix, which holds two entries.
		/// </summary>
		static Type lookup_com_evnovia_agent_metrics_package (string klass)
		{
			if (package_com_evnovia_agent_metrics_mappings == null) {
				package_com_evnovia_agent_metrics_mappings = new string[]{
					"com/prisatix/android/agent/metrics/AndroidMetrics:EvnoVia.Metrics.AndroidMetrics",
					"com/prisatix/android/agent/metrics/ConnectionType:EvnoVia.Metrics.ConnectionType",
				};
			}
			return Lookup (package_com_evnovia_agent_metrics_mappings, klass);
		}

		/// <summary>
		/// Serves the util prefix, whose table holds a single entry.
		/// </summary>
		static Type lookup_com_evnovia_agent_util_package (string klass)
		{
			if (package_com_evnovia_agent_util_mappings == null) {
				package_com_evnovia_agent_util_mappings = new string[]{
					"com/prisatix/android/agent/util/Utility:EvnoVia.Util.Utility",
				};
			}
			return Lookup (package_com_evnovia_agent_util_mappings, klass);
		}

		/// <summary>
		/// Serves the last prefix, com/prisatix/android/app. It lies outside the agent tree, so it
		/// is registered on its own rather than under com/prisatix/android/agent.
		/// </summary>
		static Type lookup_com_evnovia_app_package (string klass)
		{
			if (package_com_evnovia_app_mappings == null) {
				// Includes the nested LcContext$AppStateTracker, mapped to
				// EvnoVia.App.LcContext/AppStateTracker in the same way as the other nested
				// classes.
				package_com_evnovia_app_mappings = new string[]{
					"com/prisatix/android/app/Activity:EvnoVia.App.Activity",
					"com/prisatix/android/app/AliasActivity:EvnoVia.App.AliasActivity",
					"com/prisatix/android/app/Application:EvnoVia.App.Application",
					"com/prisatix/android/app/ExpandableListActivity:EvnoVia.App.ExpandableListActivity",
					"com/prisatix/android/app/LauncherActivity:EvnoVia.App.LauncherActivity",
					"com/prisatix/android/app/LcCallbacks:EvnoVia.App.LcCallbacks",
					"com/prisatix/android/app/LcContext:EvnoVia.App.LcContext",
					"com/prisatix/android/app/LcContext$AppStateTracker:EvnoVia.App.LcContext/AppStateTracker",
					"com/prisatix/android/app/LcUtility:EvnoVia.App.LcUtility",
					"com/prisatix/android/app/ListActivity:EvnoVia.App.ListActivity",
				};
			}
			// Like every converter, this one returns null for a name that has no pair in its
			// table.
			return Lookup (package_com_evnovia_app_mappings, klass);
		}
	}
}
