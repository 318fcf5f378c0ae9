/*
 * Boolean checks that decide when detection pauses, when the record menu, tooltips and suggestions
 * appear, and whether tags must be refreshed. Each reads static state from Detection, Forms, Tags,
 * Preferences, Meetings, Appointments and similar classes. Several call ActiveProcess.Info, which
 * re-evaluates the active process every time and, through GetActivityType, resets
 * Detection.externalDesktop. Tooltip checks compare Detection.activityCount with exact values, so
 * each tooltip fires at one count only.
 */
using System;
using System.Drawing;
using System.Linq;

namespace GarreRia
{
    class Conditions
    {
        /// <summary>
        /// Checks run in order: meeting, remote desktop, appointment, then Teams. A Teams meeting
        /// or call pauses detection only while includeMeetings is true, so
        /// PauseDetectionByActivity(includeMeetings: false) returns false during a Teams call.
        /// </summary>
        public static bool PauseDetectionByActivity(bool includeRdp = true, bool includeMeetings = true, bool includeCalls = true, bool includeAppointments = true, bool includeDeviceActive = true)
        {
            if(Meetings.meetingStatus == true && includeMeetings)
            {
                return true;
            }
            else if(Detection.externalDesktop == true && includeRdp)
            {
                return true;
            }
            else if(Appointments.appointmentStatus == true && includeAppointments)
            {
                return true;
            } 
            else if(Teams.meetingOrCallStatus == true)
            {
                if (includeMeetings) return true;
                return false;
            }
            else
            {
                return false;
            }
        }

        public static bool CurrentActivityRecorded()
        {
            // In a browser the recorded flag of the tab counts, otherwise the flag of the process;
            // a browser search session also counts as recorded.
            if (Detection.browserStatus == true && Detection.activeBrowserTabRecorded == true)
            {
                return true;
            }
            else if (Detection.browserStatus == false && Detection.activeProcessRecorded == true)
            {
                return true;
            }
            else if (IsCurrentActivitySearchSession())
            {               
                return true;
            }
            else
            {
                return false;
            }

        }

        public static bool GarreRiaFormShown()
        {
            // A null appointments form is treated as "no form shown" and stops the check before
            // the other forms are read.
            if(Forms.frmAppointments == null)
            {
                return false;
            }

            if (Forms.frmAppointments.Visible == true || Forms.frmWrite.Visible == true || Forms.frmWriteAbsence.Visible == true || Forms.frmPhoneCalls.Visible == true || Forms.frmMainContext.Visible == true || Forms.frmOnboardingReminder.Visible == true || Forms.frmMainContext.Visible == true)
            {
                return true;
            }
            return false;
        }

        public static bool IsCurrentActivitySearchSession()
        {
            // A search session counts only while a supported browser is the active process.
            return Detection.detSearchSessionStatus == true && Detection.supportedBrowsers.Contains(Detection.activeProcessName);
        }

        public static bool ShouldLoadCurrentTagStatus()
        {
            if (Preferences.dynamicPreferencesLoaded == true && Detection.detectionStatus == true && !Detection.selfActive)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for an internal tag without looking at the process. Otherwise it needs a "regular"
        /// contact, a process that supports partner tags (Outlook, per
        /// ActiveProcess.GetPartnerTagStatus) and a partner already set.
        /// </summary>
        public static bool CurrentTagInternalOrPartner(ContactObject selectedContact)
        {
            if (Detection.currentTagInternal == true)
            {
                return true;
            }

            ProcessInfo currentProcessInfo = ActiveProcess.Info();

            if (selectedContact.type == "regular" && currentProcessInfo.tag_partner && Detection.currentTagPartner != null)
            {
                return true;
            }

            return false;
        }

        public static bool CanTagCurrentProcess()
        {
            // The menu must be fully opaque and visible, and detection must be on, before the
            // current process or tab can be tagged.
            if (Forms.frmMenu.frmShown == true && Detection.detectionStatus == true && Forms.frmMenu.Opacity == 1 && Forms.frmMenu.Visible && (Detection.activeProcessRecorded || Detection.activeBrowserTabRecorded))
            {
                return true;
            }
            return false;
        }

        public static bool MenuTooltipSuggestionAvailible()
        {
            if (Forms.frmMenu.suggestionTooltipShown == false && App.firstLogin == true && Forms.frmMenu.frmShown == true && Detection.currentTagSuggestion != null && Detection.currentTagContact == null)
            {
                return true;
            }
            return false;
        }

        public static bool EmailSuggestContact()
        {
            if (Detection.activeProcessName != "outlook")
            {
                return false;
            }

            if(Detection.currentTagContact != null)
            {
                return false;
            }

            return true;
        }

        public static bool AlmostAbsent()
        {
            // True when both keyboard and mouse inactivity are more than 30 below the absence
            // threshold: with a threshold of 300, both at 271 gives true, and one at 270 gives
            // false.
            return AbsenceDetection.keyboardInactivity > (AbsenceDetection.absenceThreshold - 30) && AbsenceDetection.mouseInactivity > (AbsenceDetection.absenceThreshold - 30);
        }

        public static bool CanToggleRecordingStatus()
        {
            if (Forms.frmMenu.frmShown == true && Detection.detectionStatus == true && Forms.frmMenu.Opacity == 1 && Forms.frmMenu.Visible)
            {
                return true;
            }
            return false;
        }

        public static bool CurrentActivityTagged()
        {
            if (Detection.currentTagContact != null || Detection.currentTagIgnore == true || Detection.currentTagInternal == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a tag change should also rewrite the current tags. Any exception is
        /// swallowed and gives false.
        /// </summary>
        public static bool ShouldUpdateTagsOnTagUpdate(ContactObject selectedContact = null)
        {
            try
            {
                if(Tags.currentTags == null)
                {
                    return false;
                }

                // A single tag with no contact and not internal, while the activity is not
                // internal, counts as untagged, so there is nothing to update.
                if(Tags.currentTags.Length == 1 && Tags.currentTags[0].contact_id == null && Tags.currentTags[0].@internal == false && Detection.currentTagInternal == false)
                {
                    return false;
                }

                // If the selected contact is already among the current tags, no update is needed.
                foreach (var currentTag in Tags.currentTags)
                {
                    if (selectedContact != null && Tags.currentTags != null && Tags.currentTags.Length > 0)
                    {
                        if (currentTag.contact_id == selectedContact.id.ToString())
                        {
                            return false;
                        }
                    }
                }


                // Updates only when tagged contacts exist, the tag form is in neither suggestion
                // mode, and the activity is not internal.
                if (Tags.currentTaggedContacts != null && Tags.currentTags.Length > 0 && Forms.frmTag.singleSuggestedContactMode == false && Forms.frmTag.multipleSuggestedContactsMode == false && Detection.currentTagInternal == false)
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }

            return false;
        }

        public static bool MenuTooltipButtonToRecord()
        {
            // Fires only on the tenth activity count, once per activity, during a first login
            // while nothing is recorded.
            if (Detection.activityCount == 10 && Forms.frmMenu.frmShown == true && Reminders.menuTooltipShown == false && App.firstLogin == true && Detection.detectionStatus == true && Detection.activeBrowserTabRecorded == false && Detection.activeProcessRecorded == false && !Detection.selfActive && !IsCurrentActivitySearchSession())
            {
                return true;
            }
            return false;
        }

        public static bool MenuTooltipRecordingDisabled()
        {
            ProcessInfo info = ActiveProcess.Info();

            // Fires when the count equals the ignore threshold for this process type. An unset
            // (null) ignore or internal tag is treated like false here.
            if (Detection.activityCount == info.ignore_threshold && Forms.frmMenu.frmShown == true && Detection.detectionStatus == true && Detection.activeBrowserTabRecorded == false && Detection.activeProcessRecorded == false && !Detection.selfActive && ((Detection.currentTagIgnore == false || Detection.currentTagIgnore == null) && (Detection.currentTagInternal == false || Detection.currentTagInternal == null)) && !IsCurrentActivitySearchSession())
            {
                return true;
            }
            return false;
        }

        public static bool SuggestionApplicable()
        {
            if (Detection.currentTagSuggestion == null)
            {
                return false;
            }

            if (Detection.currentTagContact != null)
            {
                return false;
            }

            return true;
        }

        public static bool MenuFormShown()
        {
            // Being offline or having the app's own window active hides the menu; an open tag form
            // keeps it shown, even when the record button preference is off.
            if (!InternetCheck.internetConnected)
            {
                return false;
            }
            if (Detection.selfActive)
            {
                return false;
            }
            if (Forms.frmTag.frmShown)
            {
                return true;
            }

            ProcessInfo info = ActiveProcess.Info();

            if (!Preferences.userPreferences.windows_options.record_button)
            {
                return false;
            }

            bool canShowMenu = false;
            bool fullScreenshot = false;

            if (Detection.activeProcess != null)
            {               
                Rectangle rect = Functions.GetDetectedProcessRect();
                // Width and height are computed as Width minus Left and Height minus Top, so the
                // rectangle's Width and Height are used as right and bottom edges: Left 100 and
                // Width 900 give 800.
                int width = rect.Width - rect.Left;
                int height = rect.Height - rect.Top;
                // The window must be larger than 400 by 300, or have zero width while the activity
                // is NATIVE_CUSTOM.
                canShowMenu = ((width > 400 && height > 300) || (width == 0 && info.type == ActivityType.NATIVE_CUSTOM));
                fullScreenshot = IsRectangleFullscreen(rect);
            }

            if(!info.ignored && info.data_availible && canShowMenu && !fullScreenshot && !Detection.selfActive && !Meetings.meetingStatus && !Appointments.appointmentStatus && !Detection.externalDesktop)
            {
                return true;
            }
            return false;
        }

        public static bool IsRectangleFullscreen(Rectangle rect)
        {
            int width = rect.Width - rect.Left;
            int height = rect.Height - rect.Top;

            // The screen is the one holding the rectangle; fullscreen means the computed size
            // equals that screen's bounds exactly.
            int widthOfScreen = System.Windows.Forms.Screen.FromRectangle(rect).Bounds.Width;
            int heightOfScreen = System.Windows.Forms.Screen.FromRectangle(rect).Bounds.Height;

            return height == heightOfScreen && width == widthOfScreen;
        }

        public static bool ShowShouldTagTooltip()
        {
            ProcessInfo info = ActiveProcess.Info();
            // At the threshold count, with the activity untagged, the result follows whether the
            // tag form is shown. A null ignore or internal tag fails these comparisons, unlike in
            // MenuTooltipRecordingDisabled.
            if (Detection.activityCount == info.ignore_threshold && Detection.currentTagContact == null && Detection.currentTagIgnore == false && Detection.currentTagInternal == false)
            {
                return Forms.frmTag.frmShown;
            }
            return false;
        }

        public static bool ShouldLoadCurrentActivityTag()
        {
            ProcessInfo currentProcessInfo = ActiveProcess.Info();
            // Loading waits for at least two activity counts and for detected data, and does not
            // start while a load is running or after one has finished.
            return Detection.activityCount >= 2 && Tags.currentActivityLoading == false && Tags.currentActivityTagLoaded == false && currentProcessInfo.data_availible;
        }

        public static bool AppointmentConditionsApply(AppointmentDataObject appointment)
        {
            return true;
        }

    }
}
