/*
 * A serializable report on whether an app is in use for a tested purpose, and where. Values are
 * set only by the constructors, and Clone returns a copy through the copy constructor.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CALBEREL.Atlas.Graph
{
    [ServiceKnownType(typeof(ATGuid))]
    [DataContract]
    [Serializable]
    public class GraphAppUsageReport : ICloneable
    {
        [DataMember]
        public bool IsAppInUse { get; private set; }
        [DataMember]
        public GraphAppPurpose TestedPurpose { get; private set; }
        [DataMember]
        public string[] UsageLocations { get; private set; }

        public GraphAppUsageReport(bool isAppInUse, GraphAppPurpose testedPurpose)
            : this(isAppInUse, testedPurpose, new string[0])
        {
        }

        public GraphAppUsageReport(bool isAppInUse, GraphAppPurpose testedPurpose, string[] usageLocations)
        {
            IsAppInUse = isAppInUse;
            TestedPurpose = testedPurpose;
            // A null location list becomes an empty array, so UsageLocations is never null after
            // construction.
            UsageLocations = usageLocations ?? new string[0];
        }

        public GraphAppUsageReport(GraphAppUsageReport graphAppUsageReport) 
        {
            IsAppInUse = graphAppUsageReport.IsAppInUse;
            TestedPurpose = graphAppUsageReport.TestedPurpose;
            // The array is cloned, so changing the copy's entries leaves the source report
            // unchanged.
            UsageLocations = graphAppUsageReport.UsageLocations == null ? new string[0] : (string[])graphAppUsageReport.UsageLocations.Clone() ;
        }

        public object Clone()
        {
            return new GraphAppUsageReport(this);
        }
    }
}
