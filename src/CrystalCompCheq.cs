/*
 * Typed wrapper for the embedded Crystal Reports file CrystalCompCheq.rpt, with named access to
 * its first five sections, plus a cacheable component that builds new instances of the report.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing;

namespace Departamentos
{
	public class CrystalCompCheq : ReportClass
	{
		public CrystalCompCheq()
		{
		}
		
		
        /// <summary>
        /// The resource names locate the embedded report; the setters ignore any value, so the
        /// names stay fixed.
        /// </summary>
        public override string ResourceName
        {
            get { return "CrystalCompCheq.rpt"; }
            set { /* Do nothing */ }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { /* Do nothing */ }
        }
        
        public override string FullResourceName
        {
            get { return "Departamentos.CrystalCompCheq.rpt"; }
            set { /* Do nothing */ }
        }
        
        /// <summary>
        /// Section1 to Section5 return the report's sections at positions 0 to 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get {return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get {return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get {return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get {return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get {return ReportDefinition.Sections[4]; }
        }
	}

	/// <summary>
	/// This component tells the cache that the report may be cached and does not share database
	/// logon info. It also uses the library's default timeout, and its setters ignore assigned
	/// values.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
	public class CachedCrystalCompCheq : Component, ICachedReport
	{
		public CachedCrystalCompCheq()
		{
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get {return true;} 
			set {;}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get {return false;} 
			set {;}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get {return CachedReportConstants.DEFAULT_TIMEOUT;} 
			set {;}
		}
		
		/// <summary>
		/// Each call creates a fresh report and passes on this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			CrystalCompCheq rpt = new CrystalCompCheq();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// Returns null, so no custom cache key is built from the request.
		/// </summary>
		public virtual string GetCustomizedCacheKey (RequestContext request)
		{
			string key = null;
			return key;
		}

	}
}
