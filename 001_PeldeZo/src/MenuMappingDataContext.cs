/*
 * Declares the LINQ to SQL data context for the prism database, with one Table<T> property per
 * entity type from Prism.Data.Entities. Every instance shares one static attribute mapping source,
 * so table and column mapping comes from attributes on the entity types. The constructor overloads
 * differ only in how the connection, and optionally the mapping source, are supplied. DBUploader
 * builds it from a connection string and walks Mapping.GetTables() to dump each table, and the
 * attribute model discovers tables through Table<T> members like these, so these properties shape
 * what ends up in the uploaded XML.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using Prism.Data.Entities;

namespace PeldeZo
{
	/// <summary>
	/// Name sets the database name in the mapping model; the connection given to a constructor
	/// decides where queries actually go.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="prism")]
	public class MenuMappingDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Shared by every instance, so reflection over the entity attributes happens once per
		/// mapping source rather than once per context; the overloads taking a mapping source use
		/// the caller's instead.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Falls back to the connection string stored in the application settings.
		/// </summary>
		public MenuMappingDataContext() : 
				base(global::PeldeZo.Properties.Settings.Default.prismConnectionString, mappingSource)
		{
		}

		/// <summary>
		/// The overload DBUploader uses, passing the string it read from its DAL connection.
		/// </summary>
		public MenuMappingDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}

		public MenuMappingDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// The parameter hides the static field here, so the caller's mapping source replaces the
		/// shared one.
		/// </summary>
		public MenuMappingDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public MenuMappingDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Each table property returns the context's Table&lt;T&gt; for its entity; it is only a
		/// query root, and no SQL runs until it is enumerated, as DBUploader's row loop does.
		/// </summary>
		public System.Data.Linq.Table<PRICING> PRICINGs
		{
			get
			{
				return this.GetTable<PRICING>();
			}
		}
		
		public System.Data.Linq.Table<PRICERULE> PRICERULEs
		{
			get
			{
				return this.GetTable<PRICERULE>();
			}
		}
		
		public System.Data.Linq.Table<PRICEGP> PRICEGPs
		{
			get
			{
				return this.GetTable<PRICEGP>();
			}
		}
		
		public System.Data.Linq.Table<MENUGRP> MENUGRPs
		{
			get
			{
				return this.GetTable<MENUGRP>();
			}
		}
		
		public System.Data.Linq.Table<MENUITEM> MENUITEMs
		{
			get
			{
				return this.GetTable<MENUITEM>();
			}
		}
		
		public System.Data.Linq.Table<MENULIST> MENULISTs
		{
			get
			{
				return this.GetTable<MENULIST>();
			}
		}
		
		public System.Data.Linq.Table<MODIFIER> MODIFIERs
		{
			get
			{
				return this.GetTable<MODIFIER>();
			}
		}
		
		public System.Data.Linq.Table<LIST> LISTs
		{
			get
			{
				return this.GetTable<LIST>();
			}
		}
		
		/// <summary>
		/// DBUploader names each wrapper element from the row type plus S, so the plural spelling
		/// of these property names, such as the es here, never reaches the XML.
		/// </summary>
		public System.Data.Linq.Table<CCLASS> CCLASSes
		{
			get
			{
				return this.GetTable<CCLASS>();
			}
		}
		
		public System.Data.Linq.Table<LEVEL> LEVELs
		{
			get
			{
				return this.GetTable<LEVEL>();
			}
		}
		
		public System.Data.Linq.Table<DBLCLASS> DBLCLASSes
		{
			get
			{
				return this.GetTable<DBLCLASS>();
			}
		}
		
		public System.Data.Linq.Table<MENUPRT> MENUPRTs
		{
			get
			{
				return this.GetTable<MENUPRT>();
			}
		}
		
		public System.Data.Linq.Table<INV_MENU> INV_MENUs
		{
			get
			{
				return this.GetTable<INV_MENU>();
			}
		}
		
		public System.Data.Linq.Table<PRODCODE> PRODCODEs
		{
			get
			{
				return this.GetTable<PRODCODE>();
			}
		}
		
		public System.Data.Linq.Table<PRICESIZE> PRICESIZEs
		{
			get
			{
				return this.GetTable<PRICESIZE>();
			}
		}
		
		public System.Data.Linq.Table<INV> INVs
		{
			get
			{
				return this.GetTable<INV>();
			}
		}
		
		public System.Data.Linq.Table<SPECIALTY> SPECIALTies
		{
			get
			{
				return this.GetTable<SPECIALTY>();
			}
		}
		
		public System.Data.Linq.Table<LISTITEM> LISTITEMs
		{
			get
			{
				return this.GetTable<LISTITEM>();
			}
		}
		
		public System.Data.Linq.Table<MODLEVEL> MODLEVELs
		{
			get
			{
				return this.GetTable<MODLEVEL>();
			}
		}
		
		public System.Data.Linq.Table<VENDORINV> VENDORINVs
		{
			get
			{
				return this.GetTable<VENDORINV>();
			}
		}
		
		public System.Data.Linq.Table<STORELIST> STORELISTs
		{
			get
			{
				return this.GetTable<STORELIST>();
			}
		}
		
		public System.Data.Linq.Table<STOREGRP> STOREGRPs
		{
			get
			{
				return this.GetTable<STOREGRP>();
			}
		}
		
		public System.Data.Linq.Table<STOREGRPLINK> STOREGRPLINKs
		{
			get
			{
				return this.GetTable<STOREGRPLINK>();
			}
		}
		
		public System.Data.Linq.Table<MEMODATA> MEMODATAs
		{
			get
			{
				return this.GetTable<MEMODATA>();
			}
		}
		
		public System.Data.Linq.Table<VENDOR> VENDORs
		{
			get
			{
				return this.GetTable<VENDOR>();
			}
		}
		
		public System.Data.Linq.Table<UPSELL> UPSELLs
		{
			get
			{
				return this.GetTable<UPSELL>();
			}
		}
		
		public System.Data.Linq.Table<UPSELLREQ> UPSELLREQs
		{
			get
			{
				return this.GetTable<UPSELLREQ>();
			}
		}
		
		public System.Data.Linq.Table<MENUTRAN> MENUTRANs
		{
			get
			{
				return this.GetTable<MENUTRAN>();
			}
		}
		
		public System.Data.Linq.Table<ADSOURCE> ADSOURCEs
		{
			get
			{
				return this.GetTable<ADSOURCE>();
			}
		}
		
		public System.Data.Linq.Table<ADSOURCELINK> ADSOURCELINKs
		{
			get
			{
				return this.GetTable<ADSOURCELINK>();
			}
		}
		
		public System.Data.Linq.Table<MODGROUP> MODGROUPs
		{
			get
			{
				return this.GetTable<MODGROUP>();
			}
		}
		
		public System.Data.Linq.Table<COSTCTR> COSTCTRs
		{
			get
			{
				return this.GetTable<COSTCTR>();
			}
		}
		
		public System.Data.Linq.Table<SCREENSETUP> SCREENSETUPs
		{
			get
			{
				return this.GetTable<SCREENSETUP>();
			}
		}
		
		public System.Data.Linq.Table<SCREENLINK> SCREENLINKs
		{
			get
			{
				return this.GetTable<SCREENLINK>();
			}
		}
		
		public System.Data.Linq.Table<TBAR> TBARs
		{
			get
			{
				return this.GetTable<TBAR>();
			}
		}
		
		public System.Data.Linq.Table<TBUTTON> TBUTTONs
		{
			get
			{
				return this.GetTable<TBUTTON>();
			}
		}
		
		public System.Data.Linq.Table<SYNCEXCEPT> SYNCEXCEPTs
		{
			get
			{
				return this.GetTable<SYNCEXCEPT>();
			}
		}
		
		public System.Data.Linq.Table<INVLOCATION> INVLOCATIONs
		{
			get
			{
				return this.GetTable<INVLOCATION>();
			}
		}
		
		public System.Data.Linq.Table<MCOUPON> MCOUPONs
		{
			get
			{
				return this.GetTable<MCOUPON>();
			}
		}
		
		public System.Data.Linq.Table<COUPONREQ> COUPONREQs
		{
			get
			{
				return this.GetTable<COUPONREQ>();
			}
		}
		
		public System.Data.Linq.Table<MENUNAME> MENUNAMEs
		{
			get
			{
				return this.GetTable<MENUNAME>();
			}
		}
		
		/// <summary>
		/// GetTable&lt;T&gt; needs T mapped as a table, so an entity type added as a new property
		/// must carry the table mapping attributes or its getter throws.
		/// </summary>
		public System.Data.Linq.Table<GROUPLINK> GROUPLINKs
		{
			get
			{
				return this.GetTable<GROUPLINK>();
			}
		}
	}
}
