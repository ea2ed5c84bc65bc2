/*
 * Keeps an in-memory model of which page publishing jobs are dirty and which are selected for
 * publishing, so a publish UI can toggle states before anything is written back. The constructor
 * can load the dirty jobs and the copy-all-pages jobs from a PublishFileOperationManager into one
 * job dictionary keyed by job ID, and can index page IDs by project folder. The Mark and Is
 * members translate page IDs to job IDs through that dictionary and read or change two ID sets,
 * and each Mark method flags the model as modified. ReflectDirtyStatesToDB then stores pending
 * jobs and deletes every other publishing page job row, so the dictionary, both sets and the
 * database stay keyed by the same IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zeta.EnterpriseLibrary;
using Zeta.EnterpriseLibrary.Data;
using Zeta.EnterpriseLibrary.Data.Procedures;
using Zeta.EnterpriseLibrary.Common;
using Zeta.EnterpriseLibrary.Common.Collections;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Base;
using NorvoFen.RuntimeBusinessLogic.Rendering;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Folders;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.FileManager.Files;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Extending;
using NorvoFen.Main.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

namespace NorvoFen.Main.UI.BuildPublish.Extended
	{
	public class PublishPageDirtyInMemoryManager :
		BaseInMemoryManager<PublishFileOperationJobInfo>, IDisposable, IModifyAware
		{
		/// <summary>
		/// Created in the constructor and released by Dispose; ReflectDirtyStatesToDB needs it to
		/// still be set.
		/// </summary>
		private PublishFileOperationManager _fileOperationManager;

		/// <summary>
		/// Single source of jobs for every lookup, so any page-to-job mapping sees only jobs that
		/// were added here.
		/// </summary>
		private DictionaryEx<int/*jobID*/, PublishFileOperationJobInfo> _centralJobDictionary =
			new DictionaryEx<int, PublishFileOperationJobInfo>();


		/// <summary>
		/// Job IDs that were dirty when loaded; the working sets start as copies of it.
		/// </summary>
		private Set<int> _allInitialDirtyJobIDs = new Set<int>();

		/// <summary>
		/// Dirty job IDs. ReflectDirtyStatesToDB keeps these rows in the database, and a dirty job
		/// is always also added to the publish set.
		/// </summary>
		private Set<int> _allDirtyJobIDs = new Set<int>();

		/// <summary>
		/// Job IDs selected for publishing, which can include jobs that are not dirty (marked "to
		/// copy").
		/// </summary>
		private Set<int> _allJobIDsToPublish = new Set<int>();

		/// <summary>
		/// Page IDs per project folder, filled only when prefilling. Folder methods index it
		/// directly, so an unknown folder ID throws KeyNotFoundException.
		/// </summary>
		private Dictionary<int/*projectFolder*/, IntCollection>
			_allProjectFolderPageIDs = new Dictionary<int, IntCollection>();

		private IntCollection _allProjectFolderIDs = new IntCollection();

		private Set<int> _allAvailablePageIDs = new Set<int>();

		private bool _isModified ;


		/// <summary>
		/// With wantPrefillInternal false, no jobs or folders are loaded and every mapping starts
		/// empty.
		/// </summary>
		public PublishPageDirtyInMemoryManager( bool wantPrefillInternal,
			OutputInformation outputInformation )
			{
			WebPageManager pm = AppHost.MainHost.Current.WebProject.PageManager;
			_fileOperationManager = new PublishFileOperationManager( AppHost.MainHost.Current.WebProject,
				outputInformation );

			if ( wantPrefillInternal )
				{
				foreach ( PublishFileOperationJobInfo pj in
					_fileOperationManager.GetAllDirtyJobs( PublishFileOperationType.Publishing,
					FileOperationOriginalType.Page ) )
					{
					AddJob( pj );
					_allInitialDirtyJobIDs.Add(pj.ID );
					}

				// Separate copies, so later marking on one set does not change the initial set or
				// the other working set.
				_allDirtyJobIDs = new Set<int>( _allInitialDirtyJobIDs );
				_allJobIDsToPublish = new Set<int>( _allInitialDirtyJobIDs );

				// Adds a job for every page; a job whose ID matches a dirty job replaces it in the
				// dictionary, but the dirty IDs are already recorded.
				IEnumerable<PublishFileOperationJobInfo> pfjic =
					_fileOperationManager.GenerateTodoJobCopyAllPages( );

				foreach ( PublishFileOperationJobInfo job in pfjic )
					{
					AddJob( job );
					}

				// record ALL pageIDs
				_allAvailablePageIDs.AddRange(
					pm.GetAllPageIDsDeep( PageRetrieveActiveMode.OnlyNative,
					PageRetrieveDirtyMode.Additional, outputInformation ) );

				// record ALL projectFolderIDs
				_allProjectFolderIDs = pm.GetAllProjectFolderIDs( PageRetrieveActiveMode.OnlyNative ,
					PageRetrieveVisibilityMode.OnlyNative);

				// fill dictionary with empty collections
				foreach ( int projectFolderID in _allProjectFolderIDs )
					{
					// Starts every known folder with an empty list, so folders with no jobs still
					// answer lookups with an empty result.
					_allProjectFolderPageIDs[ projectFolderID ] = new IntCollection();
					}

				// fill collections with real pageIDs
				foreach ( PublishFileOperationJobInfo jf in 
					_centralJobDictionary.Values )
					{
					// A job whose folder was not among the native project folders stops
					// construction with an exception.
					if ( ! _allProjectFolderPageIDs.ContainsKey(jf.ProjectFolderID ) )
						{
						throw new Exception( string.Format(
							"Project folder with ID '{0}' not found.",
							jf.ProjectFolderID ) );
						}

					if ( ! _allProjectFolderPageIDs.ContainsKey( jf.ProjectFolderID ) )
						{
						_allProjectFolderPageIDs[ jf.ProjectFolderID ] = new IntCollection( );
						}

					_allProjectFolderPageIDs[ jf.ProjectFolderID ].Add( jf.OriginalID );
					}
				}

			// AddJob set the flag while loading; loading alone is not a change to write back.
			_isModified = false;
			}

		/// <summary>
		/// Sets the field to null so a second Dispose does nothing.
		/// </summary>
		void IDisposable.Dispose( )
			{
			if ( _fileOperationManager != null )
				{
				((IDisposable)_fileOperationManager).Dispose( );
				_fileOperationManager = null;
				}
			}

		/// <summary>
		/// Does nothing unless a change was flagged, and then clears the flag, so a second call
		/// without new marks writes nothing.
		/// </summary>
		public void ReflectDirtyStatesToDB( )
			{
			if ( _isModified )
				{
				if ( _allDirtyJobIDs.Count <= 0 )
					{
					_fileOperationManager.ClearCache( FileOperationOriginalType.Page );
					}
				else
					{
					// Builds a comma-separated list of the positive job IDs to keep, for example
					// "3,12,".
					string activeJobIDs = string.Empty;
					Dictionary<int, int> renamedJobIDs = new Dictionary<int, int>( );

					foreach ( int activeJobID in _allDirtyJobIDs )
						{
						int jobID = activeJobID;

						PublishFileOperationJobInfo jf ;

						// Dirty IDs with no dictionary entry are not stored, but they still enter
						// the list if they are positive.
						if(  _centralJobDictionary.TryGetValue( jobID ,
							out jf ) )
							{
							// A job reporting IsEmpty is stored first and its ID is read again,
							// because storing can give it a different ID.
							if ( jf.IsEmpty )
								{
								jf.Store( );
								jobID  = jf.ID;

								// A changed ID re-keys the dictionary now. The sets are re-keyed
								// after the loop, because the dirty set is being enumerated here.
								if ( jobID != activeJobID )
									{
									_centralJobDictionary.Remove( activeJobID );
									_centralJobDictionary[ jobID ] = jf;
									renamedJobIDs[ activeJobID ] = jobID;
									}
								}
							}

						// Non-positive IDs are left out of the list, so they never protect a row
						// from the DELETE.
						if ( jobID > 0 )
							{
							activeJobIDs += jobID.ToString( );
							activeJobIDs += ",";
							}
						}

					foreach ( KeyValuePair<int, int> renamed in renamedJobIDs )
						{
						// The one-element intersection is a membership test: the publish set is
						// re-keyed only if it held the old ID, while the dirty set always did.
						if ( ! _allJobIDsToPublish.Intersection( new int[] { renamed.Key } ).IsEmpty )
							{
							_allJobIDsToPublish.RemoveRange( new int[] { renamed.Key } );
							_allJobIDsToPublish.Add( renamed.Value );
							}

						_allDirtyJobIDs.RemoveRange( new int[] { renamed.Key } );
						_allDirtyJobIDs.Add( renamed.Value );
						}

					// Drops the trailing comma, so "3,12," becomes "3,12".
					activeJobIDs = activeJobIDs.Trim( new char[] { ',' } );

					// If no positive ID remains, the cache is cleared instead of running a DELETE
					// with an empty IN list.
					if ( activeJobIDs.Length <= 0 )
						_fileOperationManager.ClearCache( FileOperationOriginalType.Page );
					else
					AppHost.MainHost.Current.WebProject.DataQuerier.ExecuteNonQuery(
						string.Format(
						@"DELETE
							FROM [PublishFileOperationJob] 
							WHERE ([ID] NOT IN ({0}))
							AND [Type]={1} 
							AND [OriginalType]={2}",
						activeJobIDs , (int) PublishFileOperationType.Publishing ,
						(int) FileOperationOriginalType.Page ) ,
						new Zeta.EnterpriseLibrary.Data.Caching.DataCacheInformation(
						new string[ ] { "PublishFileOperationJob" } )
						);
					}

				_isModified = false;
				}
			}

		public void AddJob( PublishFileOperationJobInfo job )
			{
			// A job with an ID already present replaces the old entry.
			_centralJobDictionary[ job.ID ] = job;

			_isModified   = true;
			}

		/// <summary>
		/// Returns null rather than throwing for an unknown ID.
		/// </summary>
		public override PublishFileOperationJobInfo GetJobByID( int jobID )
			{
			PublishFileOperationJobInfo pf;

			if ( _centralJobDictionary.TryGetValue( jobID, out pf ) )
				{
				return pf;
				}
			else
				{
				return null;
				}
			}

		/// <summary>
		/// Puts the requested job first, then every other job that AreJobsRelated pairs with it. An
		/// unknown ID gives an empty collection.
		/// </summary>
		public PublishFileOperationJobInfoCollection GetRelatedJobsByJobID( int jobID )
			{
			PublishFileOperationJobInfoCollection fc =
				new PublishFileOperationJobInfoCollection( );

			PublishFileOperationJobInfo jf = GetJobByID( jobID );

			if ( jf != null )
				{
				fc.Add( jf );

				foreach ( PublishFileOperationJobInfo pf in _centralJobDictionary.Values )
					{
					if ( pf.ID != jf.ID )
						{
						if ( AreJobsRelated( pf, jf ) )
							{
							fc.Add( pf );
							}
						}
					}
				}

			return fc;
			}

		/// <summary>
		/// Keeps each ID only if ContainsListRelatedJob finds no related job among those already
		/// kept, so input order decides which member of a related group survives. Null or empty
		/// input is returned as is.
		/// </summary>
		public ICollection<int> GetNonRelatedJobIDs( ICollection<int> jobIDs )
			{
			if ( jobIDs == null || jobIDs.Count <= 0 )
				return jobIDs;

			List<int> pfs = new List<int>( );

			foreach ( int jf1 in jobIDs )
				{
				if ( ! ContainsListRelatedJob( pfs, jf1 ) )
					{
					pfs.Add( jf1 );
					}
				}

			return pfs;
			}

		public FileOperationOriginalType GetJobOriginalType( int jobID )
			{
			PublishFileOperationJobInfo pf;

			if ( _centralJobDictionary.TryGetValue( jobID, out pf ) )
				{
				return pf.OriginalType ;
				}
			else
				{
				// Unknown IDs give -1 cast to the enum, not an exception.
				return (FileOperationOriginalType) (-1);
				}
			}

		/// <summary>
		/// A linear scan; a page can map to several jobs, such as a dirty job and a copy job, and a
		/// page with no jobs maps to an empty collection.
		/// </summary>
		public IEnumerable<int> MapPageIDToJobIDs( int pageID )
			{
			IntCollection ret = new IntCollection( );
			
			foreach ( PublishFileOperationJobInfo jf
				in _centralJobDictionary.Values )
				{
				if ( jf.OriginalID == pageID )
					{
					ret.Add( jf.ID );
					}
				}

			return ret;
			}

		public int MapJobIDToPageID( int jobID )
			{
			PublishFileOperationJobInfo jf;
			
			if ( _centralJobDictionary.TryGetValue( jobID, out jf ) )
				{
				// Throws if an entry's own ID no longer equals its dictionary key.
				if ( jf.ID != jobID )
					{
					throw new Exception( );
					}

				return jf.OriginalID;
				}
			else
				{
				// Unlike GetJobByID, an unknown job ID throws here, and so does any caller that
				// maps job sets to pages.
				throw new Exception( string.Format( "Job with ID '{0}' not found.",
					jobID ) );
				}
			}

		public IEnumerable<int> MapPageIDsToJobIDs( IEnumerable<int> pageIDs )
			{
			if ( pageIDs == null )
				return null;

			IntCollection jobsIDs = new IntCollection( );

			foreach ( int pageID in pageIDs )
				{
				// Page ID 0 is skipped and never mapped.
				if ( pageID != 0 )
					{
					IEnumerable<int> tempIDs = MapPageIDToJobIDs( pageID );

					if ( tempIDs != null )
						jobsIDs.AddRange( tempIDs );
					}
				}

			return jobsIDs;
			}

		public IEnumerable<int> MapJobIDsToPageIDs( IEnumerable<int> jobIDs )
			{
			if ( jobIDs == null )
				return null;

			// A set, so jobs 5 and 6 that both belong to page 40 give the single page 40.
			Set<int> pageIDs = new Set<int>();

			foreach ( int jobID in jobIDs )
				{
				if ( jobID != 0 )
					{
					int pageID = MapJobIDToPageID( jobID );

					// A job whose OriginalID is 0 contributes no page.
					if ( pageID != 0 )
						pageIDs.Add( pageID );
					}
				}

			return pageIDs;
			}

		/// <summary>
		/// A dirty page is also put into the publish set. MarkPageAsClean removes it from both
		/// sets.
		/// </summary>
		public void MarkPageAsDirty( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			_allDirtyJobIDs.AddRange( jobIDs );
			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		public void MarkPageAsClean( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			_allDirtyJobIDs.RemoveRange( jobIDs );
			_allJobIDsToPublish.RemoveRange( jobIDs );

			_isModified = true;
			}

		/// <summary>
		/// Touches only the publish set, so a page can be published without being marked dirty.
		/// </summary>
		public void MarkPageAsToCopy( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		public void MarkPageAsNotToCopy( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			_allJobIDsToPublish.RemoveRange( jobIDs );

			_isModified = true;
			}

		public void MarkAllPagesAsDirty( )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allAvailablePageIDs );

			_allDirtyJobIDs.AddRange( jobIDs );
			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		/// <summary>
		/// Clears both sets entirely, including jobs that no known page maps to.
		/// </summary>
		public void MarkAllPagesAsClean( )
			{
			_allDirtyJobIDs.Clear( );
			_allJobIDsToPublish.Clear( );

			_isModified = true;
			}

		/// <summary>
		/// Uses the page list recorded at construction, which is empty when prefilling was off.
		/// </summary>
		public void MarkAllPagesAsToCopy( )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allAvailablePageIDs );

			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		public void MarkAllPagesAsNotToCopy( )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allAvailablePageIDs );

			_allJobIDsToPublish.RemoveRange( jobIDs );

			_isModified = true;
			}

		/// <summary>
		/// Reads the folder index directly, so an unregistered folder ID throws.
		/// </summary>
		public void MarkAllProjectFolderPagesAsDirty( int projectFolderID )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allProjectFolderPageIDs[ projectFolderID ] );

			_allDirtyJobIDs.AddRange( jobIDs );
			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		public void MarkAllProjectFolderPagesAsClean( int projectFolderID )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allProjectFolderPageIDs[ projectFolderID ] );

			_allDirtyJobIDs.RemoveRange( jobIDs );
			_allJobIDsToPublish.RemoveRange( jobIDs );

			_isModified = true;
			}

		public void MarkAllProjectFolderPagesAsToCopy( int projectFolderID )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allProjectFolderPageIDs[ projectFolderID ] );

			_allJobIDsToPublish.AddRange( jobIDs );

			_isModified = true;
			}

		public void MarkAllProjectFolderPagesAsNotToCopy( int projectFolderID )
			{
			IEnumerable<int> jobIDs = MapPageIDsToJobIDs( _allProjectFolderPageIDs[ projectFolderID ] );

			_allJobIDsToPublish.RemoveRange( jobIDs );

			_isModified = true;
			}

		/// <summary>
		/// A null list is ignored and does not set the modified flag.
		/// </summary>
		public void MarkPagesAsDirty( IEnumerable<int> pageIDs )
			{
			if ( pageIDs != null )
				{
				IEnumerable<int> jobIDs = MapPageIDsToJobIDs( pageIDs );

				_allDirtyJobIDs.AddRange( jobIDs );
				_allJobIDsToPublish.AddRange( jobIDs );

				_isModified = true;
				}
			}

		public void MarkPagesAsClean( IEnumerable<int> pageIDs )
			{
			if ( pageIDs != null )
				{
				IEnumerable<int> jobIDs = MapPageIDsToJobIDs( pageIDs );

				_allDirtyJobIDs.RemoveRange( jobIDs );
				_allJobIDsToPublish.RemoveRange( jobIDs );

				_isModified = true;
				}
			}

		public void MarkPagesAsToCopy( IEnumerable<int> pageIDs )
			{
			if ( pageIDs != null )
				{
				IEnumerable<int> jobIDs = MapPageIDsToJobIDs( pageIDs );

				_allJobIDsToPublish.AddRange( jobIDs );

				_isModified = true;
				}
			}

		public void MarkPagesAsNotToCopy( IEnumerable<int> pageIDs )
			{
			if ( pageIDs != null )
				{
				IEnumerable<int> jobIDs = MapPageIDsToJobIDs( pageIDs );

				_allJobIDsToPublish.RemoveRange( jobIDs );

				_isModified = true;
				}
			}

		/// <summary>
		/// True if any of the page's jobs is dirty.
		/// </summary>
		public bool IsPageDirty( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			return ! _allDirtyJobIDs.Intersection( jobIDs ).IsEmpty;
			}

		/// <summary>
		/// The exact opposite of IsPageDirty, so a page with no jobs counts as clean.
		/// </summary>
		public bool IsPageClean( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			return _allDirtyJobIDs.Intersection( jobIDs ).IsEmpty;
			}

		/// <summary>
		/// True if any of the page's jobs is selected for publishing.
		/// </summary>
		public bool IsPageToCopy( int pageID )
			{
			IEnumerable<int> jobIDs = MapPageIDToJobIDs( pageID );

			return ! _allJobIDsToPublish.Intersection( jobIDs ).IsEmpty;
			}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public PublishFileOperationManager FileOperationManager
			{
			get
				{
				return _fileOperationManager;
				}
			}

		/// <summary>
		/// Pages are counted once even when several of their jobs are dirty.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public IntCollection AllDirtyPageIDs
			{
			get
				{
				return new IntCollection( MapJobIDsToPageIDs( _allDirtyJobIDs ) );
				}
			}

		/// <summary>
		/// Can be smaller than the number of dirty jobs for the same reason.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public int AllDirtyPageIDsCount
			{
			get
				{
				return new IntCollection(
                    MapJobIDsToPageIDs( _allDirtyJobIDs ) ).Count;
				}
			}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IntCollection AllPageIDsToPublish
			{
			get
				{
				return new IntCollection( MapJobIDsToPageIDs( _allJobIDsToPublish ) );
				}
			// Replaces the whole publish set with the jobs of the given pages, which also drops
			// any job whose page maps to none. It does not change IsModified.
			set
				{
				_allJobIDsToPublish.Clear( );
				_allJobIDsToPublish.AddRange( MapPageIDsToJobIDs( value ) );
				}
			}

		[Browsable ( false )]
		[EditorBrowsable ( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
		public PublishFileOperationJobInfoCollection AllJobsToPublish
			{
			// Looks up each job through GetJobByID, which returns null for IDs that have no
			// dictionary entry.
			get
				{
				PublishFileOperationJobInfoCollection fo =
					new PublishFileOperationJobInfoCollection( );

				foreach ( int jobID in _allJobIDsToPublish )
					{
					fo.Add( GetJobByID( jobID ) );
					}

				return fo;
				}
			// Replaces the whole publish set with the IDs of the given jobs, without checking that
			// they are in the dictionary.
			set
				{
				_allJobIDsToPublish.Clear( );

				foreach ( PublishFileOperationJobInfo jf in value )
					{
					_allJobIDsToPublish.Add( jf.ID );
					}
				}
			}

		/// <summary>
		/// Counts jobs, not pages, so it can exceed AllPageIDsToPublishCount.
		/// </summary>
		[Browsable ( false )]
		[EditorBrowsable ( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
		public int AllJobIDsToPublishCount
			{
			get
				{
				return _allJobIDsToPublish.Count;
				}
			}

		[Browsable ( false )]
		[EditorBrowsable ( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
		public int AllPageIDsToPublishCount
			{
			get
				{
				return new IntCollection(
					MapJobIDsToPageIDs( _allJobIDsToPublish ) ).Count;
				}
			}

		[Browsable ( false )]
		[EditorBrowsable ( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
		public IntCollection GetAllProjectFolderDirtyPageIDs( int projectFolderID )
			{
			// Converts the dirty jobs to pages, then keeps only the pages indexed under the
			// folder.
			Set<int> temp = new Set<int>( MapJobIDsToPageIDs( _allDirtyJobIDs ) );

			return new IntCollection(
				temp.Intersection( _allProjectFolderPageIDs[ projectFolderID ] ) );
			}

		[Browsable ( false )]
		[EditorBrowsable ( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
		public IntCollection GetAllProjectFolderPageIDsToPublish( int projectFolderID )
			{
			Set<int> temp = new Set<int>( MapJobIDsToPageIDs( _allJobIDsToPublish ) );

			return new IntCollection(
				temp.Intersection( _allProjectFolderPageIDs[ projectFolderID ] )
				);
			}


		#region IModifyAware Members

		/// <summary>
		/// Setting this to false makes the next ReflectDirtyStatesToDB write nothing.
		/// </summary>
		public bool IsModified
			{
			get
				{
				return _isModified;
				}
			set
				{
				_isModified = value;
				}
			}
		#endregion
		}
	}
