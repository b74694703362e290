/*
 * Copies one standard data-entry profile from a source object manager (Source_OM) to a destination
 * one (Dest_OM), optionally with its samples. The caller sets the logger, SourceItems,
 * SourceProfile and both object managers, then calls ValidateSelections and PerformCopy.
 * ValidateSelections checks that the stations, labels, characteristics and external connection the
 * profile uses exist in the destination or are among the items being copied, and logs warnings
 * about email users and samples. PerformCopy finds or creates the destination profile, rebuilds
 * its settings through the private Copy* helpers, saves once, optionally approves it, mirrors its
 * product-traceability membership and can recreate samples. Both public methods may swap
 * m_SourceProfile to an approved revision and both set m_DestProfile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Collections;

using SYRANIX.My.Resources;

namespace SYRANIX {
/// <summary>
/// One instance works on one source profile. m_DestProfile is only meaningful after
/// ValidateSelections or PerformCopy has looked it up.
/// </summary>
internal class CCopyStdProfile
{

		/// <summary>
		/// Set through SourceProfile. When GetLatestApproved is on, ValidateSelections and
		/// PerformCopy replace it with an approved revision, so every later helper reads that
		/// revision.
		/// </summary>
		private TalreRix.StandardProfile m_SourceProfile;
		/// <summary>
		/// The matching destination profile found by m_SourceItems.FindProfile, or null when none
		/// exists. PerformCopy creates it when null, and every Copy* helper dereferences it, so
		/// they may only run after that point.
		/// </summary>
		private TalreRix.StandardProfile m_DestProfile;
		private string m_SourcePath;
		/// <summary>
		/// Public fields the caller assigns directly. Source items are resolved by ID through
		/// Source_OM, while destination counterparts are matched through Dest_OM.
		/// </summary>
		public TalreRix.ObjectManager Source_OM;
		public TalreRix.ObjectManager Dest_OM;
		private CLogger m_Logger;
		/// <summary>
		/// Holds the selected items and the copy options. Contains lets a dependency that is
		/// missing in the destination pass validation when it is being copied in the same run.
		/// </summary>
		private CSourceItems m_SourceItems;

		/// <summary>
		/// These are write-only setters with no null checks. Logger, SourceItems and SourceProfile
		/// must all be assigned before either public method runs, because they are dereferenced
		/// directly.
		/// </summary>
		public CLogger logger {
			set { m_Logger = value; }
		}

		public CSourceItems SourceItems {
			set { m_SourceItems = value; }
		}

		public TalreRix.StandardProfile SourceProfile {
			set { m_SourceProfile = value; }
		}

		/// <summary>
		/// Item-type tag passed to AddToLog2 when a characteristic option cannot be mapped to the
		/// destination.
		/// </summary>
		private const string ITEM_TYPE = "StandardProfile";

		/// <summary>
		/// Walks the 1-based station list. A station passes if FindStation finds it in Dest_OM, or
		/// if the source station object is in m_SourceItems. The first failure is logged and
		/// returns false. An empty list returns true.
		/// </summary>
		private bool ValidateAllInputStation()
		{
			// This local holds the false result returned on every failure path. Success returns
			// the literal true.
			bool ValidateAllInputStation = false;
			m_Logger.CurrentOperation = Resources.str252;
			TalreRix.InputStations inputStations = m_SourceProfile.InputStations;

			short i;
			string sStation;
			var _with1 = inputStations;
			var _with2 = m_Logger;
			for (i = 1; i <= _with1.Count; i++) {
				sStation = _with1[i];
				if (modStation.FindStation(Dest_OM, sStation) == null) {
					// The source station object is only looked up when the destination has no
					// match. So a station that is absent in the destination but queued for copy is
					// accepted.
					if (!m_SourceItems.Contains(Source_OM.Stations[sStation])) {
						_with2.AddToLog(Resources.str253 + " " + sStation, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
						return ValidateAllInputStation;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// A label passes when FindLabel matches it in Dest_OM or when it is queued for copy.
		/// Otherwise its name is logged as an error and false is returned.
		/// </summary>
		private bool ValidateLabel(TalreRix.Label src_lab)
		{
			bool ValidateLabel = false;
			m_Logger.CurrentOperation = Resources.str249;
			TalreRix.Label dst_lab = modLabel.FindLabel(Dest_OM, src_lab);
			var _with3 = m_Logger;

			if ((dst_lab == null) && !m_SourceItems.Contains(src_lab)) {
				_with3.AddToLog(Resources.str250 + " " + src_lab.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				return ValidateLabel;
			}

			return true;
		}

		/// <summary>
		/// Same rule as ValidateLabel, applied to a characteristic matched through FindChar.
		/// </summary>
		private bool ValidateChar(TalreRix.Characteristic src_char)
		{
			bool ValidateChar = false;
			m_Logger.CurrentOperation = Resources.str248;
			TalreRix.Characteristic dst_char = modChar.FindChar(Dest_OM, src_char);
			var _with4 = m_Logger;

			if ((dst_char == null) && !m_SourceItems.Contains(src_char)) {
				_with4.AddToLog(Resources.str251 + " " + src_char.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				return ValidateChar;
			}

			return true;
		}

		/// <summary>
		/// A profile without an external database connection passes at once. Otherwise the
		/// connection must exist by name in Dest_OM or be queued for copy.
		/// </summary>
		private bool ValidateExtDB()
		{
			bool ValidateExtDB = false;

			if (m_SourceProfile.ExternalDatabaseConnection != null) {

                m_Logger.CurrentOperation = Resources.str254;
				TalreRix.ExternalDatabaseConnection extDB = (TalreRix.ExternalDatabaseConnection)m_SourceProfile.ExternalDatabaseConnection;
				var _with5 = m_Logger;

				if ((modConnection.FindConnection(Dest_OM, extDB.Name) == null) && !m_SourceItems.Contains(extDB)) {
					_with5.AddToLog(Resources.str255 + " " + extDB.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					return ValidateExtDB;
				}
			}

			return true;
		}

		/// <summary>
		/// Steps run in this order: resolve the approved revision, check the path, find the
		/// destination, check stations, input items and the external connection, then run the
		/// non-blocking email and sample checks. It returns true only if every blocking check
		/// passes. An exception is logged and yields false.
		/// </summary>
		public bool ValidateSelections()
		{
			bool ValidateSelections = false;

			try {
				m_Logger.CurrentItemObject = m_SourceProfile;

				// When an approved revision exists, m_SourceProfile is replaced so all later
				// checks see that revision. With no approved revision and FailIfNoApproved off,
				// validation continues on the current version.
				if (m_SourceItems.GetLatestApproved) {
					if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "HasApprovedRevision", new object[] {}, null, null, null))) {
						m_SourceProfile = (TalreRix.StandardProfile)Source_OM.Profiles.get_ItemByRevision(m_SourceProfile.ID, -100);
					} else {
						if (m_SourceItems.FailIfNoApproved) {
							m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining " + "this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return ValidateSelections;
						}
					}
				}

				// The return value is not consulted here. Any problem is reported through the
				// logger passed in.
				m_SourceItems.ValidateSystemViewPath(m_SourceProfile.Path, m_Logger);

				m_Logger.CurrentOperation = Resources.str245;
				// The result is stored in m_DestProfile so ValidateSamples can count the
				// destination samples. The info message differs for create versus update.
				m_DestProfile = (TalreRix.StandardProfile)m_SourceItems.FindProfile(Dest_OM, m_SourceProfile);
				if (m_DestProfile == null) {
					m_Logger.AddToLog(Resources.str246, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				} else {
					m_Logger.AddToLog(Resources.str247, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);

				}

				//stations
				if (!ValidateAllInputStation())
					return ValidateSelections;

				//label and char input
				TalreRix.StandardProfileInputDescription all_Input = m_SourceProfile.InputDescription;
				// Input items carry source IDs, so each one is resolved through Source_OM before
				// matching in the destination. Separators are skipped because they reference
				// nothing.
				foreach (TalreRix.StandardProfileInputItem obj in all_Input) {
					if (obj.IsLabel) {
						if (!ValidateLabel(Source_OM.Labels.get_ItemByID(obj.ID)))
							return ValidateSelections;
					} else if (obj.IsCharacteristic) {
						if (!ValidateChar(Source_OM.Characteristics.get_ItemByID(obj.ID)))
							return ValidateSelections;
					}
				}

				//extdb
				if (!ValidateExtDB())
					return ValidateSelections;

				//emailaddr
				ValidateEmailAddr();

				// The email and sample checks only add warnings. Their outcome does not change the
				// result. The sample check runs only when sample copying is requested.
				if (m_SourceItems.CopyDESetupSamples) {
					ValidateSamples();
				}

				return true;
			} catch (Exception ex) {
				// The exception is passed to AddException in Err form, then the project error
				// state is cleared.
				ProjectData.SetProjectError(ex);
				m_Logger.AddException(Information.Err());
				ProjectData.ClearProjectError();
			}

			return ValidateSelections;
		}

		/// <summary>
		/// Counts the live samples in the destination profile and in the source profile. It warns
		/// when source sample authors or approvers are missing in Dest_OM, or when a copy would
		/// repeat samples. It always returns true. Example: 3 live destination samples, 5 live
		/// source samples and no blind entry, sequence or traceability gives one duplicate warning
		/// carrying 3.
		/// </summary>
		private bool ValidateSamples()
		{
			m_Logger.CurrentOperation = Resources.SampleVerifyOperation;

			TalreRix.Samples samples;
			TalreRix.Sample sample;

			long iDestSampleCount = 0;
			// With no destination profile the count stays 0, so the duplicate warning cannot fire.
			if (m_DestProfile != null) {
				samples = GetAllSamples(Dest_OM, m_DestProfile);
				sample = samples.Next();

				while (sample != null) {
					if (!Dest_OM.DataEntry.get_SampleDeleted(sample.ID)) {
						iDestSampleCount += 1;
					}
					sample = samples.Next();
				}
			}

			samples = GetAllSamples(Source_OM, m_SourceProfile);
			sample = samples.Next();
			// Blind data entry, a sequence, or a product-traceability association are exactly the
			// cases where PerformCopy skips sample copying.
			bool bDEMaybeNotFunctioning = m_SourceProfile.BlindDataEntry | (m_SourceProfile.Sequence != null);
			bool bHasProductTraceabilityAssociation = ParticipatesInProductTraceability();
			if (bHasProductTraceabilityAssociation) bDEMaybeNotFunctioning = true;
			long iSrcSampleCount = 0;
			while (sample != null) {
				if (!Source_OM.DataEntry.get_SampleDeleted(sample.ID)) {

					iSrcSampleCount += 1;

					// In those cases the loop stops at the first live sample. A count of 1 is
					// enough for the warnings below, and the user checks are pointless because
					// these samples are not copied.
					if (bDEMaybeNotFunctioning) {
						break;
					}

					//check user
					TalreRix.User modifiedBy = null;
					// A lookup that throws is treated as a missing user. Only the resulting null
					// matters.
					try {
						modifiedBy = Dest_OM.Users.get_Item(sample.LastChangedBy);
					} catch (Exception ex) {
					}

					//Can't find this user, but not stopping
					if (modifiedBy == null) {
						m_Logger.AddToLog(string.Format(Resources.SampleModifyUserMissing, sample.ID, sample.LastChangedBy), CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
					}

					// The late-bound comparisons test whether the status is approved or rejected.
					// Only those samples have an approver to check.
					if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(sample.ApprovalStatus, TalreRix.SampleApprovalStatus.ssApprovalStatusApproved, true), Operators.CompareObjectEqual(sample.ApprovalStatus, TalreRix.SampleApprovalStatus.ssApprovalStatusRejected, true)))) {
						//Approved or Rejected
						//check Approver
						TalreRix.User objApprover = null;

						try {
							objApprover = Dest_OM.Users.get_Item(sample.Approver);
						} catch (Exception ex) {
						}

						//Can't find this approver, but not stopping
						if (objApprover == null) {
							m_Logger.AddToLog(string.Format(Resources.SampleApprovalUserMissing, sample.ID, sample.Approver), CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
						}
					}
				}
				sample = samples.Next();
			}

			// One warning is logged for each cause that applies. A profile can be both blind and
			// in a sequence.
			if (iSrcSampleCount > 0 && bDEMaybeNotFunctioning) {
				if (m_SourceProfile.BlindDataEntry) m_Logger.AddToLog(Resources.BlindDESampleDataNotSupported, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
				if (m_SourceProfile.Sequence != null) m_Logger.AddToLog(Resources.SequenceSampleDataNotSupport, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
				if (bHasProductTraceabilityAssociation) m_Logger.AddToLog(Resources.ProductTraceabilitySampleDataNotSupport, CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
			}

			// Both sides must have live samples. Copying would then add the source samples next to
			// the existing ones instead of replacing them.
			if (!bDEMaybeNotFunctioning && iDestSampleCount > 0 && iSrcSampleCount > 0) {
				m_Logger.AddToLog(string.Format(Resources.PossibleDuplicateSampleCreation, iDestSampleCount), CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
			}

			return true;
		}

		/// <summary>
		/// ProductTraceabilityHelper, indexed by profile, yields the unit-operation folder the
		/// profile belongs to. A non-null folder means the profile participates in product
		/// traceability.
		/// </summary>
		public bool ParticipatesInProductTraceability()
		{
			TalreRix.SPCFolder sourceUnitOperation = (TalreRix.SPCFolder)Source_OM.ProductTraceabilityHelper[m_SourceProfile];
			if ((sourceUnitOperation != null)) return true;

			return false;
		}

		/// <summary>
		/// Replaces the destination stations with the source station entries in order.
		/// ValidateAllInputStation has already required each one to exist in, or be copied to, the
		/// destination. Always returns true.
		/// </summary>
		private bool CopyAllInputStation()
		{
			TalreRix.InputStations src_stations = m_SourceProfile.InputStations;
			TalreRix.InputStations dst_stations = m_DestProfile.InputStations;

			dst_stations.RemoveAll();

			short i;
			for (i = 1; i <= src_stations.Count; i++) {
				dst_stations.Add(src_stations[i]);
			}

			return true;
		}

		/// <summary>
		/// Rebuilds the destination input description in source order. Labels and characteristics
		/// are remapped to destination IDs, and separators are recreated by name. The first
		/// unmapped item is logged and returns false. PerformCopy then stops before SaveEx, so the
		/// partial rebuild is never saved.
		/// </summary>
		private bool CopyInput()
		{
			bool CopyInput = false;

			TalreRix.StandardProfileInputDescription all_src_Input = m_SourceProfile.InputDescription;
			TalreRix.StandardProfileInputDescription all_dst_Input = m_DestProfile.InputDescription;

			// Clearing first makes this a replacement, so items removed from the source also
			// disappear from the destination.
			all_dst_Input.RemoveAll();
			foreach (TalreRix.StandardProfileInputItem obj in all_src_Input) {
				if (obj.IsLabel) {
					TalreRix.Label src_lab;
					TalreRix.Label dst_lab;
					src_lab = Source_OM.Labels.get_ItemByID(obj.ID);
					dst_lab = modLabel.FindLabel(Dest_OM, src_lab);
					var _with7 = m_Logger;

					if (dst_lab == null) {
						_with7.AddToLog2(Resources.str242 + src_lab.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(m_DestProfile.Path), "Label");
						return CopyInput;
					}

					TalreRix.StandardProfileInputItem newItem;
					// Keeping the auto-label flag and the source order matters. CopySamples maps
					// auto-label values by position j between the two input descriptions.
					newItem = all_dst_Input.AddLabel(dst_lab.ID, obj.IsAutoLabel);
					newItem.Required = obj.Required;
					newItem.WebDisplayOption.Width = obj.WebDisplayOption.Width;
					newItem.WebDisplayOption.NumberOfLines = obj.WebDisplayOption.NumberOfLines;

					//label default value
					if (((dst_lab.Type == TalreRix.LabelType.ssLabelString) || (dst_lab.Type == TalreRix.LabelType.ssLabelTransPiece)) && ((src_lab.Type == TalreRix.LabelType.ssLabelString) || (src_lab.Type == TalreRix.LabelType.ssLabelTransPiece))) {
						newItem.DefaultValue = obj.DefaultValue;
					}

					//only text label has following two props
					if (dst_lab.Type == TalreRix.LabelType.ssLabelString) {
						newItem.Unique = obj.Unique;
						newItem.IncludeInRecentSampleList = obj.IncludeInRecentSampleList;
					}

					//default and tp labels have the following two props
					newItem.UseForBlindDataEntryMatching = obj.UseForBlindDataEntryMatching;
					newItem.RequiredForBlindDataEntryMatching = obj.RequiredForBlindDataEntryMatching;
					newItem.CalculatedFormula = obj.CalculatedFormula;
					//hidefordp

					newItem.HiddenForInput = obj.HiddenForInput;


					//tp label have the following two props
					if (dst_lab.Type == TalreRix.LabelType.ssLabelTransPiece) {
						newItem.KeyPieceLabel = obj.KeyPieceLabel;
						newItem.KeyPieceLabelUniqueOption = obj.KeyPieceLabelUniqueOption;
					}


				} else if (obj.IsCharacteristic) {
					TalreRix.Characteristic src_char;
					TalreRix.Characteristic dst_char;
					src_char = Source_OM.Characteristics.get_ItemByID(obj.ID);
					dst_char = modChar.FindChar(Dest_OM, src_char);

					var _with8 = m_Logger;
					if (dst_char == null) {
						_with8.AddToLog2(Resources.str242 + src_char.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(m_DestProfile.Path), "Characteristic");
						return CopyInput;
					}

					TalreRix.StandardProfileInputItem newItem;
					// Characteristic items carry fewer settings than labels: no line count,
					// default value or uniqueness.
					newItem = all_dst_Input.AddCharacteristic(dst_char.ID);
					newItem.Required = obj.Required;
					newItem.WebDisplayOption.Width = obj.WebDisplayOption.Width;
					newItem.UseForBlindDataEntryMatching = obj.UseForBlindDataEntryMatching;
					newItem.RequiredForBlindDataEntryMatching = obj.RequiredForBlindDataEntryMatching;
					newItem.CalculatedFormula = obj.CalculatedFormula;
					//hidefordp
					newItem.HiddenForInput = obj.HiddenForInput;

				} else if (obj.IsSeparator) {

					TalreRix.StandardProfileInputItem newItem;
					// Separators carry only their name and web display settings.
					newItem = all_dst_Input.AddSeparator(obj.Name);
					newItem.WebDisplayOption.HTMLData = obj.WebDisplayOption.HTMLData;
					newItem.WebDisplayOption.ItemDisplayOption = obj.WebDisplayOption.ItemDisplayOption;
				}
			}

			return true;
		}

		/// <summary>
		/// Check email address
		/// </summary>
		private void ValidateEmailAddr()
		{
			// Recipients come as variants. Explicit address strings are not checked. User accounts
			// are looked up by Name in Dest_OM, and a lookup that throws logs a warning. The found
			// user itself is discarded.
			TalreRix.EmailAddresses all_addr = m_SourceProfile.EmailRecipients;

			foreach (var oEmailAddr in all_addr) {
				if (Information.VarType(oEmailAddr) == VariantType.Object) {
					//user account
					try {
						TalreRix.User u = Dest_OM.Users.get_Item(NewLateBinding.LateGet(oEmailAddr, null, "Name", new object[] {}, null, null, null));
					} catch (Exception ex) {
						//Can't find this account
						m_Logger.AddToLog(string.Format(Resources.CouldNotLocateUserEmailNotification, NewLateBinding.LateGet(oEmailAddr, null, "Name", new object[] {}, null, null, null)), CLogger.eLOG_LEVEL.LOG_LEVEL_WARNING);
					}
				}
			}
		}

		/// <summary>
		/// Replaces the destination recipients. Address strings are copied as text. User accounts
		/// are remapped by name, and missing ones are silently dropped, since ValidateEmailAddr
		/// already warned. Any other variant type returns false, which makes PerformCopy return
		/// false before saving.
		/// </summary>
		private bool CopyEmailAddr()
		{
			bool CopyEmailAddr = false;
			TalreRix.EmailAddresses all_src_addr = m_SourceProfile.EmailRecipients;
			TalreRix.EmailAddresses all_dst_addr = m_DestProfile.EmailRecipients;

			all_dst_addr.RemoveAll();
			foreach (var oEmailAddr in all_src_addr) {
				if (Information.VarType(oEmailAddr) == VariantType.String) {
					all_dst_addr.AddExplicit(Conversions.ToString(oEmailAddr));
				} else if (Information.VarType(oEmailAddr) == VariantType.Object) {
					//user account
					TalreRix.User dest_user;
					try {
						dest_user = Dest_OM.Users.get_Item(NewLateBinding.LateGet(oEmailAddr, null, "Name", new object[] {}, null, null, null));
						all_dst_addr.AddUser(dest_user);
					} catch (Exception ex) {
						//Can't find this account, do nothing

					}
				} else {
					return CopyEmailAddr;
				}
			}

			return true;
		}

		/// <summary>
		/// A straight field-by-field copy of the sample-wide data-entry options. Always returns
		/// true.
		/// </summary>
		private bool CopySWDEOpt()
		{
			TalreRix.SampleWideDataEntryOptions src_opt = m_SourceProfile.SampleWideDataEntryOptions;
			TalreRix.SampleWideDataEntryOptions dst_opt = m_DestProfile.SampleWideDataEntryOptions;

			dst_opt.AllowEditingHistoricalData = src_opt.AllowEditingHistoricalData;
			dst_opt.CharacteristicsOnColumn = src_opt.CharacteristicsOnColumn;
			dst_opt.DecimalPlaces = src_opt.DecimalPlaces;
			dst_opt.MoveWithinPieceOnEnter = src_opt.MoveWithinPieceOnEnter;
			dst_opt.PersistLabelsToNewSample = src_opt.PersistLabelsToNewSample;
			dst_opt.ShowLabelInSeparateWindow = src_opt.ShowLabelInSeparateWindow;
			dst_opt.ShowReasonableLimits = src_opt.ShowReasonableLimits;

			return true;
		}

		/// <summary>
		/// A source without a connection clears the destination's connection. Otherwise the
		/// connection is matched by name and the destination profile stores that connection's ID. A
		/// missing connection is logged and returns false.
		/// </summary>
		private bool CopyExtDB()
		{
			bool CopyExtDB = false;
			if (m_SourceProfile.ExternalDatabaseConnection == null) {
				//clear the prop
				m_DestProfile.ExternalDatabaseConnection = null;
			} else {
				TalreRix.ExternalDatabaseConnection src_extDB = (TalreRix.ExternalDatabaseConnection)m_SourceProfile.ExternalDatabaseConnection;
				TalreRix.ExternalDatabaseConnection dst_extDB;
				dst_extDB = modConnection.FindConnection(Dest_OM, src_extDB.Name);
				var _with9 = m_Logger;

				if (dst_extDB == null) {
					_with9.AddToLog2(Resources.str145 + src_extDB.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(m_DestProfile.Path), "Connection");
					return CopyExtDB;
				}

				m_DestProfile.ExternalDatabaseConnection = dst_extDB.ID;
			}

			return true;
		}

		/// <summary>
		/// High and low limits are copied only when reasonable limits are enabled. Otherwise the
		/// new option keeps whatever values it starts with. The dynamic spec is copied only when
		/// the source profile has an external connection. Always returns true.
		/// </summary>
		private bool CopyCharOpt(TalreRix.StandardProfileCharacteristicOption dst_char_opt, TalreRix.StandardProfileCharacteristicOption src_char_opt)
		{
			dst_char_opt.ReasonableLimitEnabled = src_char_opt.ReasonableLimitEnabled;
			if (dst_char_opt.ReasonableLimitEnabled) {
				//copy high and low
				dst_char_opt.ReasonableHigh = src_char_opt.ReasonableHigh;
				dst_char_opt.ReasonableLow = src_char_opt.ReasonableLow;
			}

			dst_char_opt.NumberOfDecimal = src_char_opt.NumberOfDecimal;

			modSupport.CopyProps(src_char_opt.StaticSpec, dst_char_opt.StaticSpec, true);

			//check extDB
			if (m_SourceProfile.ExternalDatabaseConnection != null)
				modSupport.CopyDynSpec(dst_char_opt.DynamicSpec, src_char_opt.DynamicSpec, m_Logger);

			return true;
		}

		/// <summary>
		/// Requires both profiles' characteristic lists to match in length and order, compared by
		/// root-less path without regard to case. A mismatch returns false without logging.
		/// Example: source [A,B] against destination [A,B] passes, but destination [B,A] fails at
		/// the first index.
		/// </summary>
		private bool CopyAllCharOpt()
		{
			bool CopyAllCharOpt = false;

			TalreRix.Characteristic[] all_src_char = modChar.ExtractAllChar(Source_OM, m_SourceProfile);
			TalreRix.Characteristic[] all_dst_char = modChar.ExtractAllChar(Dest_OM, m_DestProfile);

			//if both profiles are empty, do nothing
			if (all_src_char == null | all_dst_char == null)
				return true;

			//!!! Attention !!!
			//It is assumed that characteristics between source and destination profile are the same
			//both in terms of number and order
			//Impact: profile and template import/export
			//Resolution: We have ensured that we will only upgrade/import the same set of characteristics in template
			//            And we have also ensured that we will only export template using the same set of characteristics as in template
			//            Profile is similar

			//check both array length
			if (!(Information.UBound(all_src_char, 1) - Information.LBound(all_src_char, 1) + 1 == Information.UBound(all_dst_char, 1) - Information.LBound(all_dst_char, 1) + 1))
				return CopyAllCharOpt;

			//check order
			short j;
			// Compares the two lists position by position. The length check above keeps the
			// destination index within range.
			for (j = Conversions.ToShort(Information.LBound(all_src_char, 1)); j <= Conversions.ToShort(Information.UBound(all_src_char, 1)); j++) {
				TalreRix.Characteristic src_char = all_src_char[j];
				TalreRix.Characteristic dst_char = all_dst_char[j];

				if (!(string.Compare(modSupport.PathNoRoot(src_char.FullPath), modSupport.PathNoRoot(dst_char.FullPath), true) == 0))
					return CopyAllCharOpt;
			}

			//now start to copy


			TalreRix.StandardProfileCharacteristicOptions all_src_opt = m_SourceProfile.CharacteristicOptions;
			TalreRix.StandardProfileCharacteristicOptions all_dst_opt = m_DestProfile.CharacteristicOptions;


			//prepare
			all_dst_opt.RemoveAll();

			short i;
			// Rebuilds the options in characteristic order. Only characteristics that have an
			// option in the source get one in the destination.
			for (i = Conversions.ToShort(Information.LBound(all_src_char, 1)); i <= Conversions.ToShort(Information.UBound(all_src_char, 1)); i++) {
				TalreRix.Characteristic src_char = all_src_char[i];
				TalreRix.StandardProfileCharacteristicOption src_opt;

				//add new opt
				src_opt = all_src_opt.get_ItemByID(src_char.ID);
				if ((src_opt != null)) {
					TalreRix.Characteristic dst_char;
					dst_char = modChar.FindChar(Dest_OM, src_char);

					var _with10 = m_Logger;
					if (dst_char == null) {
						_with10.AddToLog2(Resources.str251 + src_char.Name, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR, modSupport.PathNoRoot(m_DestProfile.Path), ITEM_TYPE);
						return CopyAllCharOpt;
					}

					TalreRix.StandardProfileCharacteristicOption dst_opt;
					// The option is added against the destination characteristic, so its spec
					// settings apply to the mapped item.
					dst_opt = all_dst_opt.Add(dst_char);
					if (!CopyCharOpt(dst_opt, src_opt))
						return CopyAllCharOpt;
				}
			}

			//return
			return true;
		}

		/// <summary>
		/// Fetches the profile's RevisionHistory by late binding, then lets modSupport pick the
		/// comment for revisionNumber. Convert.ToInt32 throws if id exceeds the Int32 range.
		/// </summary>
		private string GetRevisionComment(long id, long revisionNumber, TalreRix.ObjectManager OM)
		{
			return modSupport.GetRevisionComment((TalreRix.RevisionHistory)NewLateBinding.LateGet(OM.Profiles.get_ItemByID(Convert.ToInt32(id)), null, "RevisionHistory", new object[] {}, null, null, null), revisionNumber);
		}

		/// <summary>
		/// Steps: resolve the revision, find the destination, skip if this revision was already
		/// imported, build the audit reason, ensure the folder, create if needed, copy settings,
		/// save, log, approve, sync traceability, copy samples. It returns true on success or skip.
		/// An exception is logged and yields false.
		/// </summary>
		public bool PerformCopy()
		{
			bool PerformCopy = false;

			try {
				bool useApproved = false;
				int iApproved = 0;

				m_Logger.CurrentItemObject = m_SourceProfile;

				// Unlike ValidateSelections, this reads the ApprovedRevision number and keeps it
				// in iApproved. That number is later used for the revision comment and for reading
				// sample data.
				if (m_SourceItems.GetLatestApproved) {
					if (Conversions.ToBoolean(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "HasApprovedRevision", new object[] {}, null, null, null))) {
						iApproved = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "ApprovedRevision", new object[] {}, null, null, null));
						m_SourceProfile = (TalreRix.StandardProfile)Source_OM.Profiles.get_ItemByRevision(m_SourceProfile.ID, iApproved);
						useApproved = true;
					} else {
						if (m_SourceItems.FailIfNoApproved) {
							m_Logger.AddToLog("This object does not have an approved revision. Please ask the person maintaining this object to approve it or use the Latest version instead of Latest Approved.", CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
							return PerformCopy;
						}
					}
				}
				// The flag selects creation versus update and chooses the log entries written
				// after the save.
				bool add = false;

				m_DestProfile = (TalreRix.StandardProfile)m_SourceItems.FindProfile(Dest_OM, m_SourceProfile);
				if (m_DestProfile == null)
					add = true;

				//For Source Version, we needed by both the update info and edit comments later.
				int iSrcVersion = iApproved;

				//SDMS 4583 related
				TalreRix.ProfileUpdateInfo pui = new TalreRix.ProfileUpdateInfo();
				// pui carries the audit reason into the single SaveEx call after all settings are
				// copied.
				pui.AuditLogReason = modLogging.g_AuditLoggingReason;

				// Without ForceUpdate, the source revision is compared against the comment on the
				// destination's current revision. A match logs a skip and returns true with
				// nothing changed. Any failure here is swallowed, including when m_DestProfile is
				// still null, and the copy proceeds.
				try {
					if (useApproved == false) {
						iSrcVersion = Conversions.ToInteger(NewLateBinding.LateGet(Source_OM.Profiles.get_ItemByID(m_SourceProfile.ID), null, "Revision", new object[] {}, null, null, null));
					}

					if (m_SourceItems.ForceUpdate == false && iSrcVersion != 0) {
						try {
							Int64 iDstVersion = Conversions.ToLong(NewLateBinding.LateGet(Dest_OM.Profiles.get_ItemByID(m_DestProfile.ID), null, "Revision", new object[] {}, null, null, null));

							if (iDstVersion > 0) {
								if (modSupport.RevisionAlreadyExists(iSrcVersion, Source_OM.RootFolder.Name, GetRevisionComment(m_DestProfile.ID, iDstVersion, Dest_OM))) {
									m_Logger.AddToLog(string.Format(Resources.SDMSUpdateSkipped, iSrcVersion), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
									return true;
								}
							}
						} catch (Exception ex) {
						}
					}
					// The reason combines the configured reason with the source revision comment.
					// If any step above throws, the default change reason is used instead.
					pui.AuditLogReason = modSupport.MakeChangeReason(pui.AuditLogReason, GetRevisionComment(m_SourceProfile.ID, iSrcVersion, Source_OM), Source_OM, iSrcVersion);
				} catch (Exception ex) {
					pui.AuditLogReason = modSupport.MakeDefaultChangeReason(pui.AuditLogReason);
				}

				//create the folder if necessary
				if (!(m_SourceItems.CreateFolderIfNecessary(m_SourceProfile.Path)))
					return PerformCopy;

				// New profiles go into the destination folder mapped from the source path, after
				// CreateFolderIfNecessary. From here on, changes build up with AutoSave off and
				// are written once by SaveEx. Every Copy* step that returns false exits before
				// that save.
				if (add) {
					TalreRix.ProfileCreateInfo pci = new TalreRix.ProfileCreateInfo();
					pci.AuditLogReason = modLogging.g_AuditLoggingReason;

					pci.Name = m_SourceProfile.Name;
					pci.StandardProfile = true;
					pci.Folder = modSupport.PathWithDestRoot(m_SourceProfile, Dest_OM);

					m_DestProfile = (TalreRix.StandardProfile)Dest_OM.Profiles.AddEx(pci);
				}

				//avoid Getting/SETing Profile info every time
				m_DestProfile.AutoSave = false;

				//performance: disable the generation of log
				m_DestProfile.set_Param("auditlog.diff_mode", true);

				//desc, blank at the moment
				m_DestProfile.Description = m_SourceProfile.Description;

				//copy all input stations
				if (!CopyAllInputStation())
					return PerformCopy;

				//copy input
				if (!CopyInput())
					return PerformCopy;

				//copy sampling wide data entry opt
				if (!CopySWDEOpt())
					return PerformCopy;

				//copy ext DB link
				if (!CopyExtDB())
					return PerformCopy;

				//copy all characteristic option along with any spec and dynamic spec
				if (!CopyAllCharOpt())
					return PerformCopy;

				//copy constraints
				if (!(CopyConstraints()))
					return PerformCopy;

				//custom data entry
				m_DestProfile.BlindDataEntry = m_SourceProfile.BlindDataEntry;
				// These data-entry flags are copied as plain values. The blind-entry sample ID
				// label below is the only one that needs remapping.
				m_DestProfile.BlindDataEntryManualApproval = m_SourceProfile.BlindDataEntryManualApproval;
				m_DestProfile.DataEntryMode = m_SourceProfile.DataEntryMode;
				m_DestProfile.AllowSampleApproval = m_SourceProfile.AllowSampleApproval;
				m_DestProfile.CompleteOnSave = m_SourceProfile.CompleteOnSave;
				// The label is remapped through FindLabel. If no match exists, that lookup's null
				// result is stored.
				if (m_SourceProfile.ExplicitBlindDataEntrySampleID != null) {
					m_DestProfile.ExplicitBlindDataEntrySampleID = modLabel.FindLabel(Dest_OM, (TalreRix.Label)m_SourceProfile.ExplicitBlindDataEntrySampleID);
				} else {
					m_DestProfile.ExplicitBlindDataEntrySampleID = null;
				}

				//email address
				m_DestProfile.UseSystemLevelEmailSender = m_SourceProfile.UseSystemLevelEmailSender;
				m_DestProfile.EmailSender = m_SourceProfile.EmailSender;
				// Returns false directly, the same result as the other failure exits.
				if (!CopyEmailAddr())
					return false;

				//project/permission
				modSupport.CopyAccessPermissions(m_SourceProfile.AccessControlList, m_DestProfile.AccessControlList, Dest_OM, m_SourceItems.AlwaysUpdateACL, m_SourceItems.RemoveMissingAccountsFromDestination);

				//committ change
				m_DestProfile.SaveEx(pui);

				// add an entry to log
				var spc = modSupport.GetSPC(Dest_OM);
				// Written to the destination SPC after saving, so the log carries the destination
				// profile's ID.
				if (add) {
					spc.AddLogEntry("create", "", "profile", Conversions.ToString(m_DestProfile.ID), "", "", "", "", 0, 0, m_DestProfile.Name);
				} else {
					//add log entry to SamplesHist to indicate something has been changed
					spc.AddLogEntry("change", "", "profile", Conversions.ToString(m_DestProfile.ID), "", "", "", "", 0, 0, m_DestProfile.Name);
				}

				//approve
				bool bApproved = false;
				int iDstRevision = 0;
				// Auto-approval needs all three: latest-approved mode, AutoApprove, and a source
				// that actually had an approved revision. It approves the destination's Revision
				// as read after the save.
				if (m_SourceItems.GetLatestApproved & m_SourceItems.AutoApprove & useApproved) {
					Dest_OM.Profiles.Approve(m_DestProfile.ID, Conversions.ToInteger(NewLateBinding.LateGet(Dest_OM.Profiles.get_ItemByID(m_DestProfile.ID), null, "Revision", new object[] {}, null, null, null)), My.Resources.Resources.ApprovedByMigrationUtility, m_SourceItems.ApprovalType, false, 0);

					bApproved = true;
				}

				if (add) {
					m_Logger.AddToLog(Resources.str243, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				} else {
					m_Logger.AddToLog(Resources.str244, CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
				}

				//add profile to same sop(s)/uo as src
				TalreRix.SPCFolder srcUnitOperation;
				// Mirrors traceability membership. A source unit operation adds the destination
				// profile to the folder with the same path in Dest_OM, if not already a
				// participant. Otherwise the destination profile is removed from any unit
				// operation it belongs to.
				srcUnitOperation = (TalreRix.SPCFolder)Source_OM.ProductTraceabilityHelper[m_SourceProfile];

				if ((srcUnitOperation != null)) {
					TalreRix.SPCFolder destUnitOperation = Dest_OM.FindFolder(modSupport.PathWithDestRoot(srcUnitOperation.Path, Dest_OM));
					if (!(destUnitOperation.UnitOperationInfo.Participants.get_Contain(m_DestProfile))) {
						destUnitOperation.UnitOperationInfo.Participants.Add(m_DestProfile);
					}
				} else {
					//remove if extra profile is already associated
					TalreRix.SPCFolder destUnitOperation = (TalreRix.SPCFolder)Dest_OM.ProductTraceabilityHelper[m_DestProfile];
					if ((destUnitOperation != null))
						if (destUnitOperation.UnitOperationInfo.Participants.get_Contain(m_DestProfile)) {
							destUnitOperation.UnitOperationInfo.Participants.Remove(m_DestProfile);
						}
				}

				// If a profile has blind data entry, never copy the src profile data in DE
				// The same thing should apply to the profiles in a sequence
				// The same thing should apply to the profiles in a product traceability experiment
				if (m_SourceItems.CopyDESetupSamples) {
					// bByPT covers all three exclusions: blind entry, a sequence, or traceability
					// participation.
					bool bByPT = false;
					if ((m_SourceProfile.BlindDataEntry || (m_SourceProfile.Sequence != null)))
						bByPT = true;
					if (bByPT == false) {
						bByPT = ParticipatesInProductTraceability();
					}
					if ((bByPT == false)) {
						int iSRCRev;
						// The approved revision number is used only when it was actually used for
						// the profile. Otherwise 0 selects CopySamples' current-data path.
						if ((m_SourceItems.GetLatestApproved & useApproved)) {
							iSRCRev = iApproved;
						} else {
							iSRCRev = 0;
						}
						// A sample copy failure makes PerformCopy return false, even though the
						// profile has already been saved.
						if (!CopySamples(iSRCRev, Convert.ToInt32(bApproved ? iDstRevision : 0)))
							return PerformCopy;
					}
				}

				PerformCopy = true;
			} catch (Exception ex) {
				// An exception from any step is logged at error level. Changes already saved stay
				// in place.
				m_Logger.AddException(ex, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
				PerformCopy = false;
			}
			return PerformCopy;
		}

		/// <summary>
		/// Sets an SPC option, then creates a destination sample for the given setup ID stamped
		/// with the current time as an OLE date. Returns the new sample ID.
		/// </summary>
		public long GetNextSampleID(long iDESetupID)
		{
			var spc = modSupport.GetSPC(Dest_OM);
			spc.SPCOption3("0", 23);
			return spc.SPCNewSample((double)DateAndTime.Now.ToOADate(), Conversions.ToInteger(iDESetupID));
		}

		/// <summary>
		/// Empty values are skipped, so no blank label entry is written to the new sample.
		/// </summary>
		private void SubmitSessionLabel(long iSampId, long lblID, string lblValue)
		{
			var spc = modSupport.GetSPC(Dest_OM);
			if (Operators.CompareString(lblValue, "", true) != 0)
			{
				spc.SPCAddLabel(Conversions.ToInteger(iSampId), 0, Conversions.ToInteger(lblID), 0, lblValue);
			}
		}

		/// <summary>
		/// Searches one profile's samples, including approval and completion data, on a separate
		/// connection. Callers read the result with Next() until it returns null.
		/// </summary>
		private TalreRix.Samples GetAllSamples(TalreRix.ObjectManager OM, TalreRix.StandardProfile oProfile)
		{
			TalreRix.SampleSearchOptions objSearchOptions = new TalreRix.SampleSearchOptions();

			objSearchOptions.User = 0;
			objSearchOptions.Profile = oProfile;
			objSearchOptions.IncludeApprovalAndCompleteData = true;
			objSearchOptions.FromDate = "";
			objSearchOptions.MaxSample = 0;
			objSearchOptions.UseSeparateConnection = true;
			return OM.DataEntry.SearchSamples(objSearchOptions);
		}

		/// <summary>
		/// Replaces the destination constraints with the source ones in 1-based order, keeping
		/// name, formula and required flag. Always returns true.
		/// </summary>
		private bool CopyConstraints()
		{
			m_Logger.CurrentOperation = Resources.CopyDESetupConstraints;
			m_DestProfile.Constraints.RemoveAll();
			for (int i = 1; i <= m_SourceProfile.Constraints.Count; i++)
			{
				TalreRix.StandardProfileConstraint cons = m_SourceProfile.Constraints[i];
				m_DestProfile.Constraints.Add(cons.Name, cons.Formula, cons.Required);
			}
			return true;
		}

		/// <summary>
		/// Buffers the live source samples, then recreates them in Dest_OM. Each sample gets its
		/// raw data, auto-label values, comments, an import comment, a log entry, and its
		/// completion and approval state. A failure reading or writing data logs both IDs and
		/// abandons the remaining samples. Failures while completing or approving are ignored.
		/// </summary>
		private bool CopySamples(int iSourceRevision, int iDestRevision)
		{
			Array baSampleData = null;
			long iSampId = 0;
			m_Logger.CurrentOperation = Resources.SampleCopyOperation;

			var spcSrc = modSupport.GetSPC(Source_OM);
			var spcDest = modSupport.GetSPC(Dest_OM);
			double SpcDate;

			//Figure out the user ID we should use when overwritting modified by
			//SDMS 3351
			TalreRix.User userDest = Dest_OM.Users.get_ItemByID(spcDest.SPCGetUserID());

			//SDMS 3402... recreating samples...
			//adding samples can not be performed on the same profile while looping(??), it causes data
			//corruption in one of the profile samples...wierd.
			//but we can read from the source and write to a buffer
			TalreRix.Samples allSamples = GetAllSamples(Source_OM, m_SourceProfile);

			//get first sample
			TalreRix.Sample sample = allSamples.Next();

			//place into ArrayList

			ArrayList sampleRecreate = new ArrayList();


			while (sample != null) {
				// Deleted samples are not recreated.
				if (!sample.Deleted)
					sampleRecreate.Add(sample);
				sample = allSamples.Next();
			}

			//loop arraylist back to front
			long i = (sampleRecreate.Count - 1);
			// The buffer is walked from the last index to 0. With 3 samples that is indices 2, 1,
			// 0.
			for (; i >= 0; i += -1) {
				try {
					sample = (TalreRix.Sample)sampleRecreate[Convert.ToInt32(i)];

					//SPCGetData
					if ((iSourceRevision != 0)) {
						// A nonzero revision reads revision-specific data through DataEntry using
						// the sample's own profile ID. Otherwise the source SPC reads against
						// m_SourceProfile.ID.
						Source_OM.DataEntry.SPCGetData(sample.ID, sample.Profile.ID, iSourceRevision, out baSampleData, out SpcDate);
					} else {
						spcSrc.SPCGetData(sample.ID, m_SourceProfile.ID, out baSampleData, out SpcDate);
					}

					//SPCNewSample
					iSampId = GetNextSampleID(m_DestProfile.ID);

					//SPCSetData
					if ((iDestRevision != 0)) {
						// SPCSetData takes the sample ID by reference, so it goes through an int
						// temporary. The value the call leaves is read back into iSampId.
						int tempVar = Convert.ToInt32(iSampId);
						Dest_OM.DataEntry.SPCSetData(ref tempVar, m_DestProfile.ID, iDestRevision, ref baSampleData, ref SpcDate);
						iSampId = tempVar;
					} else {
						int tempVar2 = Convert.ToInt32(iSampId);
						spcDest.SPCSetData(ref tempVar2, m_DestProfile.ID, ref baSampleData, ref SpcDate);
						iSampId = tempVar2;
					}

					//Start populate session ID label
					TalreRix.SampleData data = sample.Data;
					// For each auto-label input item at position j, the value comes from the
					// sample-level label data. It is submitted to the destination input item at
					// the same position j, which relies on CopyInput having kept the source order.
					int count = m_SourceProfile.InputDescription.Count;
					for (int j = 1; j <= count; j++)
					{
						if (m_SourceProfile.InputDescription[j].IsAutoLabel) {
							TalreRix.StandardProfileInputItem lab = m_SourceProfile.InputDescription[j];
							bool found = false;
							int iLabelDataCount = data.SampleLabelData.Count;
							for (int lC = 1; lC <= iLabelDataCount; lC++)
							{
								if (data.SampleLabelData[lC].Label.ID == lab.ID)
								{
									//submit
									SubmitSessionLabel(iSampId, m_DestProfile.InputDescription[j].ID, data.SampleLabelData[lC].Value);
									found = true;
									break;
								}
							}

							if (!found)
							{
								// The fallback searches only piece number 1. Every matching label
								// item there is submitted, because this loop does not break.
								if (data.Pieces.Count > 0)
								{
									int pDataCount = data.Pieces.get_ItemByPieceNo(1).DataCount;
									for (int pC = 1; pC <= pDataCount; pC++)
									{
										if (data.Pieces.get_ItemByPieceNo(1).get_DataItemType(pC) == TalreRix.SamplePieceDataType.ssDataLabel)
										{
											if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(data.Pieces.get_ItemByPieceNo(1).get_DataItem(pC), null, "Label", new object[] {  }, null, null, null), null, "ID", new object[] {  }, null, null, null), lab.ID, true))
											{
												//submit
												SubmitSessionLabel(iSampId, m_DestProfile.InputDescription[j].ID, Conversions.ToString(NewLateBinding.LateGet(data.Pieces.get_ItemByPieceNo(1).get_DataItem(pC), null, "Value", new object[] {  }, null, null, null)));
											}
										}
									}
								}
							}
						}
					}

					//SampleComments
					//get all comments for source samples.
					TalreRix.SampleComments commentsSrc;
					// Comments keep their original action and creation time. Authors are matched
					// by name in Dest_OM, falling back to userDest.
					commentsSrc = Source_OM.DataEntry.get_SampleComments(sample.ID, true);
					if ((commentsSrc != null)) {
						TalreRix.SampleComment commentSrc = commentsSrc.Next();
						while (commentSrc != null) {
							TalreRix.User userCommentDest = null;
							try {
								userCommentDest = Dest_OM.Users.get_Item(commentSrc.User.Name);
							} catch (Exception ex) {
							}
							userCommentDest = userCommentDest == null ? userDest : userCommentDest;
							Dest_OM.DataEntry.AddSampleCommentAt(Convert.ToInt32(iSampId), userCommentDest, commentSrc.Action, commentSrc.Comment, commentSrc.CreationTime);
							commentSrc = commentsSrc.Next();
						}
					}

					// Adds an import comment, so every copied sample carries at least one comment
					// from userDest.
					Dest_OM.DataEntry.AddSampleComment(Convert.ToInt32(iSampId), userDest, "create", Resources.SampleImportedComment);

					// The log entry is written only when data-entry operation logging is on. It
					// records the source sample ID next to the new one.
					if ((modLogging.IsDataEntryOperationLoggingOn(modSupport.GetSPC(Dest_OM))))
						spcDest.AddLogEntry("create", "", "sample", Conversions.ToString(iSampId), "", "", "", "", 0, sample.ID, m_DestProfile.Name);

					//****PERFORMANCE NOTE
					//'CompleteSample and ApproveSample will each save the sample.
					//'Sometimes there is no need to perform these operations in two steps
					//'for copying DE setup purpose, but there doesn't seem to be a way to do these operations at the same time

					//Complete sample
					try {
						// If the last changer exists in Dest_OM, the source completion status is
						// applied as that user. Otherwise only completed samples are completed,
						// without a named user.
						TalreRix.User completeSampleUser = null;
						try {
							completeSampleUser = Dest_OM.Users.get_Item(sample.LastChangedBy);
						} catch (Exception ex) {
						}

						if ((completeSampleUser != null)) {
							//We only want the correct modified by for completed samples.
							Dest_OM.DataEntry.CompleteSampleByUser(Convert.ToInt32(iSampId), (TalreRix.SampleCompleteStatus)Conversions.ToInteger(sample.CompleteStatus), completeSampleUser);
						} else {
							if (Operators.ConditionalCompareObjectEqual(sample.CompleteStatus, TalreRix.SampleCompleteStatus.ssCompleted, true))
								Dest_OM.DataEntry.CompleteSample(Convert.ToInt32(iSampId), TalreRix.SampleCompleteStatus.ssCompleted);
						}

						//Approve sample
						if (Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(sample.ApprovalStatus, TalreRix.SampleApprovalStatus.ssApprovalStatusApproved, true), Operators.CompareObjectEqual(sample.ApprovalStatus, TalreRix.SampleApprovalStatus.ssApprovalStatusRejected, true)))) {
							// Approved or rejected status is applied with the source comment. The
							// approver is matched by name, with userDest as the fallback.
							TalreRix.User objApprover = null;

							try {
								objApprover = Dest_OM.Users.get_Item(sample.Approver);
							} catch (Exception ex) {
							}
							//Approved or Rejected
							//check Approver
							if ((objApprover != null)) {
								Dest_OM.DataEntry.ApproveSample(Convert.ToInt32(iSampId), (TalreRix.SampleApprovalStatus)Conversions.ToInteger(sample.ApprovalStatus), Conversions.ToString(sample.ApprovalComment), objApprover);
							} else {
								Dest_OM.DataEntry.ApproveSample(Convert.ToInt32(iSampId), (TalreRix.SampleApprovalStatus)Conversions.ToInteger(sample.ApprovalStatus), Conversions.ToString(sample.ApprovalComment), userDest);
							}
						}
					} catch (Exception ex) {
					}

				} catch (Exception ex) {
					// The message includes the destination ID assigned so far and the source
					// sample ID. Returning false makes PerformCopy report failure.
					string sMsg = string.Format(Resources.SampleImportError, iSampId, sample.ID, ex.Message);
					m_Logger.AddToLog(sMsg, CLogger.eLOG_LEVEL.LOG_LEVEL_ERROR);
					return false;

				}
				// Logged only after the whole sample, including its comments and status steps, has
				// been processed.
				m_Logger.AddToLog(string.Format(Resources.SampleImported, iSampId, sample.ID), CLogger.eLOG_LEVEL.LOG_LEVEL_INFO);
			}

			return true;
		}

}
}
