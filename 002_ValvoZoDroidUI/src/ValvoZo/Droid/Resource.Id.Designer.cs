#pragma warning disable 1591

namespace ValvoZo.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int accelerate = 2131361798;
			
			public const int accelerateDecelerate = 2131361799;
			
			public const int account_feedback_fragment_list_container = 2131361800;
			
			public const int account_header_business_objective = 2131361801;
			
			public const int account_header_development = 2131361802;
			
			public const int account_header_feedback = 2131361803;
			
			public const int action0 = 2131361804;
			
			public const int actions = 2131361822;
			
			public const int action_bar = 2131361805;
			
			public const int action_bar_activity_content = 2131361806;
			
			public const int action_bar_container = 2131361807;
			
			public const int action_bar_root = 2131361808;
			
			public const int action_bar_spinner = 2131361809;
			
			public const int action_bar_subtitle = 2131361810;
			
			public const int action_bar_title = 2131361811;
			
			public const int action_container = 2131361812;
			
			public const int action_context_bar = 2131361813;
			
			public const int action_divider = 2131361814;
			
			public const int action_image = 2131361815;
			
			public const int action_menu_divider = 2131361816;
			
			public const int action_menu_presenter = 2131361817;
			
			public const int action_mode_bar = 2131361818;
			
			public const int action_mode_bar_stub = 2131361819;
			
			public const int action_mode_close_button = 2131361820;
			
			public const int action_text = 2131361821;
			
			public const int activity_chooser_view_content = 2131361823;
			
			public const int @add = 2131361824;
			
			public const int adjust_height = 2131361825;
			
			public const int adjust_width = 2131361826;
			
			public const int alertTitle = 2131361827;
			
			public const int all = 2131361828;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131361829;
			
			public const int anticipate = 2131361830;
			
			public const int anticipateOvershoot = 2131361831;
			
			public const int assignmentImage = 2131361832;
			
			public const int assignmentsBackButton = 2131361834;
			
			public const int assignment_team_tag = 2131361833;
			
			public const int @async = 2131361835;
			
			public const int auto = 2131361836;
			
			public const int backButton = 2131361837;
			
			public const int barrier = 2131361838;
			
			public const int beginning = 2131361839;
			
			public const int bevel = 2131361840;
			
			public const int biometricIcon = 2131361841;
			
			public const int blocking = 2131361842;
			
			public const int bottom = 2131361843;
			
			public const int bottomSheetLayout = 2131361844;
			
			public const int bounce = 2131361845;
			
			public const int bt_account_development_assessment_add_value = 2131361846;
			
			public const int bt_account_development_objective_accept = 2131361847;
			
			public const int bt_account_development_objective_decline = 2131361848;
			
			public const int bt_account_development_objective_edit = 2131361849;
			
			public const int bt_add_link = 2131361850;
			
			public const int bt_component_basic_dialog_with_et_validate = 2131361851;
			
			public const int bt_content_link_add_playlist = 2131361852;
			
			public const int bt_custom_silent_notification_save = 2131361853;
			
			public const int bt_decline_feedback_dialog_send = 2131361854;
			
			public const int bt_development_add_value_add = 2131361855;
			
			public const int bt_dialog_add_assignment_create = 2131361856;
			
			public const int bt_dialog_add_playlist_create = 2131361857;
			
			public const int bt_dialog_confirm_done_objective_confirm = 2131361858;
			
			public const int bt_dialog_confirm_update_target_role_objective_confirm = 2131361859;
			
			public const int bt_dialog_decline_target_role_decline = 2131361860;
			
			public const int bt_dialog_edit_assignment_save = 2131361861;
			
			public const int bt_dialog_give_feedback_send = 2131361862;
			
			public const int bt_dialog_settings_custom_confirm = 2131361863;
			
			public const int bt_dialog_update_version_validate = 2131361864;
			
			public const int bt_feedback_detail_other_content_decline = 2131361865;
			
			public const int bt_feedback_detail_other_content_give = 2131361866;
			
			public const int bt_feedback_disclaimer = 2131361867;
			
			public const int bt_give_feedback_submit = 2131361868;
			
			public const int bt_learning_my_playlist_add_playlist = 2131361869;
			
			public const int bt_lost_connection_try_again = 2131361870;
			
			public const int bt_maintenance_try_again = 2131361871;
			
			public const int bt_no_notifications_settings = 2131361872;
			
			public const int bt_profil_assignments_add_assignment = 2131361873;
			
			public const int bt_project_detail_assessment_button_give_spontaneous = 2131361874;
			
			public const int bt_project_detail_assessment_waiting_accept = 2131361875;
			
			public const int bt_project_detail_assessment_waiting_decline = 2131361876;
			
			public const int bt_request_assessment_dialog_send = 2131361877;
			
			public const int bt_request_feeback_submit = 2131361878;
			
			public const int bt_row_account_development_assessment_edit = 2131361879;
			
			public const int bt_row_feedback_decline = 2131361880;
			
			public const int bt_row_feedback_give = 2131361881;
			
			public const int bt_send_comment = 2131361882;
			
			public const int bt_target_job_update_choose = 2131361883;
			
			public const int bt_validate = 2131361884;
			
			public const int butt = 2131361885;
			
			public const int buttonPanel = 2131361886;
			
			public const int button_account_development_checkin_add = 2131361887;
			
			public const int button_account_development_objective_add = 2131361888;
			
			public const int button_add_development_objective_dialog_create = 2131361889;
			
			public const int button_checkin_dialog_send = 2131361890;
			
			public const int by_objective_detail_objective_direct_team_accept = 2131361891;
			
			public const int by_objective_detail_objective_direct_team_decline = 2131361892;
			
			public const int by_objective_detail_objective_direct_team_edit = 2131361893;
			
			public const int cancelResearch = 2131361894;
			
			public const int cancel_action = 2131361895;
			
			public const int categoryTextView = 2131361896;
			
			public const int cb_account_development_objective_row = 2131361897;
			
			public const int cb_account_feedback_received_check = 2131361898;
			
			public const int cb_account_settings_silent_custom_notification_checkbox = 2131361899;
			
			public const int cb_account_settings_silent_notification = 2131361900;
			
			public const int cb_feedback_disclaimer = 2131361901;
			
			public const int cb_row_account_settings_notification_email = 2131361902;
			
			public const int cb_row_account_settings_notification_push = 2131361903;
			
			public const int cb_row_add_value_options = 2131361904;
			
			public const int cb_row_recommend = 2131361905;
			
			public const int cb_row_saved_document = 2131361906;
			
			public const int cb_row_search_filter = 2131361907;
			
			public const int center = 2131361908;
			
			public const int center_horizontal = 2131361909;
			
			public const int center_vertical = 2131361910;
			
			public const int chains = 2131361911;
			
			public const int checkInText = 2131361912;
			
			public const int checkbox = 2131361913;
			
			public const int chronometer = 2131361914;
			
			public const int clearHistory = 2131362325;
			
			public const int clip_horizontal = 2131362326;
			
			public const int clip_vertical = 2131362327;
			
			public const int cl_account_business_objective_sticky_tab_component = 2131361915;
			
			public const int cl_account_business_objective_top_header_component = 2131361916;
			
			public const int cl_account_content = 2131361917;
			
			public const int cl_account_development_checkin_accepted_container = 2131361918;
			
			public const int cl_account_development_checkin_declined_container = 2131361919;
			
			public const int cl_account_development_checkin_expired_container = 2131361920;
			
			public const int cl_account_development_checkin_result_container = 2131361921;
			
			public const int cl_account_development_checkin_waiting_for_response_container = 2131361922;
			
			public const int cl_account_development_objective_archived_container = 2131361923;
			
			public const int cl_account_development_objective_delete_container = 2131361924;
			
			public const int cl_account_development_objective_done_container = 2131361925;
			
			public const int cl_account_development_objective_result_container = 2131361926;
			
			public const int cl_account_development_objective_row_document = 2131361928;
			
			public const int cl_account_development_objective_row_doc_feedback = 2131361927;
			
			public const int cl_account_development_objective_row_done_button = 2131361929;
			
			public const int cl_account_development_objective_row_feedback = 2131361930;
			
			public const int cl_account_development_objective_row_skill = 2131361931;
			
			public const int cl_account_development_objective_row_skill_component_objective_skill = 2131361932;
			
			public const int cl_account_development_objective_row_title_container = 2131361933;
			
			public const int cl_account_development_objective_see_more = 2131361934;
			
			public const int cl_account_development_objective_todo_container = 2131361935;
			
			public const int cl_account_development_objective_waiting_component = 2131361936;
			
			public const int cl_account_development_objective_waiting_container = 2131361937;
			
			public const int cl_account_development_objective_waiting_message_container = 2131361938;
			
			public const int cl_account_development_sticky_tab_component = 2131361939;
			
			public const int cl_account_development_tab_component = 2131361940;
			
			public const int cl_account_development_top_header_component = 2131361941;
			
			public const int cl_account_feedback_list_one_header = 2131361942;
			
			public const int cl_account_feedback_list_pending_clock_container = 2131361943;
			
			public const int cl_account_feedback_list_pending_message_container = 2131361944;
			
			public const int cl_account_feedback_list_pending_notif_container = 2131361945;
			
			public const int cl_account_feedback_list_pending_see_more = 2131361946;
			
			public const int cl_account_feedback_list_two_header = 2131361947;
			
			public const int cl_account_feedback_list_two_header_title = 2131361948;
			
			public const int cl_account_feedback_list_waiting_container = 2131361949;
			
			public const int cl_account_feedback_sticky_tab_component = 2131361950;
			
			public const int cl_account_feedback_top_header_component = 2131361951;
			
			public const int cl_account_header_main_container = 2131361952;
			
			public const int cl_account_header_percentage = 2131361953;
			
			public const int cl_account_header_tab_1 = 2131361954;
			
			public const int cl_account_settings_home_back_container = 2131361955;
			
			public const int cl_account_settings_home_language_container = 2131361956;
			
			public const int cl_account_settings_home_logout = 2131361957;
			
			public const int cl_account_settings_home_notifications = 2131361958;
			
			public const int cl_account_settings_language_back_container = 2131361959;
			
			public const int cl_account_settings_language_close = 2131361960;
			
			public const int cl_account_settings_notification_back_container = 2131361961;
			
			public const int cl_account_settings_notification_close_container = 2131361962;
			
			public const int cl_account_settings_notification_header = 2131361963;
			
			public const int cl_account_settings_notification_my_account_content = 2131361964;
			
			public const int cl_account_settings_notification_my_account_feedbacks_container = 2131361965;
			
			public const int cl_account_settings_notification_my_account_header_container = 2131361966;
			
			public const int cl_account_settings_notification_my_assignment_team_content = 2131361967;
			
			public const int cl_account_settings_notification_my_assignment_team_header = 2131361968;
			
			public const int cl_account_settings_notification_my_direct_team_content = 2131361969;
			
			public const int cl_account_settings_notification_my_direct_team_header_container = 2131361970;
			
			public const int cl_account_settings_silent_custom_notification = 2131361971;
			
			public const int cl_account_settings_silent_custom_notification_custom_interval_checkbox = 2131361972;
			
			public const int cl_account_settings_silent_custom_notification_custom_interval_date = 2131361973;
			
			public const int cl_account_settings_silent_custom_notification_label_date = 2131361974;
			
			public const int cl_account_settings_silent_notification = 2131361975;
			
			public const int cl_account_settings_silent_notification_add_custom = 2131361976;
			
			public const int cl_account_topbar = 2131361977;
			
			public const int cl_account_topbar_assignment_team = 2131361978;
			
			public const int cl_account_topbar_direct_team = 2131361979;
			
			public const int cl_account_topbar_my_account = 2131361980;
			
			public const int cl_activity_objective_attach_feedback_back_container = 2131361981;
			
			public const int cl_activity_objective_attach_feedback_confirm = 2131361982;
			
			public const int cl_activity_objective_attach_feedback_header = 2131361983;
			
			public const int cl_add_development_objective_dialog_category_container = 2131361984;
			
			public const int cl_add_development_objective_dialog_close_button_container = 2131361985;
			
			public const int cl_add_development_objective_dialog_date_container = 2131361986;
			
			public const int cl_add_development_objective_dialog_name_container = 2131361987;
			
			public const int cl_add_devlopment_objective_dialog_description_container = 2131361988;
			
			public const int cl_add_link_close_container = 2131361989;
			
			public const int cl_add_link_content_container = 2131361990;
			
			public const int cl_add_link_image_container = 2131361991;
			
			public const int cl_add_link_title_container = 2131361992;
			
			public const int cl_add_link_top_container = 2131361993;
			
			public const int cl_add_link_url_container = 2131361994;
			
			public const int cl_assignments_back_container = 2131362021;
			
			public const int cl_assignment_header_back_container = 2131361995;
			
			public const int cl_assignment_header_container = 2131361996;
			
			public const int cl_assignment_header_end_date_container = 2131361997;
			
			public const int cl_assignment_header_image_container = 2131361998;
			
			public const int cl_assignment_header_more_container = 2131361999;
			
			public const int cl_assignment_header_project_code_container = 2131362000;
			
			public const int cl_assignment_header_start_date_container = 2131362001;
			
			public const int cl_assignment_header_tabs_container = 2131362004;
			
			public const int cl_assignment_header_tab_1_container = 2131362002;
			
			public const int cl_assignment_header_tab_2_container = 2131362003;
			
			public const int cl_assignment_header_top_container = 2131362005;
			
			public const int cl_assignment_image = 2131362006;
			
			public const int cl_assignment_row_assessments_container = 2131362007;
			
			public const int cl_assignment_row_container = 2131362008;
			
			public const int cl_assignment_row_objective_container = 2131362009;
			
			public const int cl_assignment_row_point = 2131362010;
			
			public const int cl_assignment_team_list_of_people_background_container = 2131362012;
			
			public const int cl_assignment_team_list_of_people_back_container = 2131362011;
			
			public const int cl_assignment_team_list_of_people_container = 2131362013;
			
			public const int cl_assignment_team_list_of_people_container_bis = 2131362014;
			
			public const int cl_assignment_team_list_of_people_no_people_container = 2131362015;
			
			public const int cl_assignment_team_list_of_people_settings_container = 2131362016;
			
			public const int cl_assignment_team_list_of_project_container = 2131362017;
			
			public const int cl_assignment_team_list_of_project_finished_header = 2131362018;
			
			public const int cl_assignment_team_list_of_project_no_project_container = 2131362019;
			
			public const int cl_assignment_team_list_of_project_on_going_header = 2131362020;
			
			public const int cl_close_button = 2131362022;
			
			public const int cl_component_basic_dialog_with_et_close_container = 2131362023;
			
			public const int cl_component_basic_dialog_with_et_content = 2131362024;
			
			public const int cl_component_edittext_with_suggestion_bigramme_container = 2131362025;
			
			public const int cl_component_edittext_with_suggestion_remove_container = 2131362026;
			
			public const int cl_component_edittext_with_suggestion_search_container = 2131362027;
			
			public const int cl_component_skil_container = 2131362028;
			
			public const int cl_component_skil_delimiter = 2131362029;
			
			public const int cl_component_skil_new = 2131362030;
			
			public const int cl_component_suggestion_project_bigramme_container = 2131362031;
			
			public const int cl_component_top_header = 2131362032;
			
			public const int cl_component_top_header_back_container = 2131362033;
			
			public const int cl_component_top_header_more_container = 2131362034;
			
			public const int cl_content_detail_type = 2131362035;
			
			public const int cl_content_link_back_container = 2131362036;
			
			public const int cl_content_link_confirm = 2131362037;
			
			public const int cl_content_link_header = 2131362038;
			
			public const int cl_content_link_header_list_one = 2131362039;
			
			public const int cl_content_link_header_list_one_margin_layout = 2131362040;
			
			public const int cl_content_link_header_list_two = 2131362041;
			
			public const int cl_content_link_header_list_two_margin_layout = 2131362042;
			
			public const int cl_content_link_title_container = 2131362043;
			
			public const int cl_corp = 2131362044;
			
			public const int cl_custom_silent_notification_back_container = 2131362045;
			
			public const int cl_custom_silent_notification_body = 2131362046;
			
			public const int cl_custom_silent_notification_end_date = 2131362047;
			
			public const int cl_custom_silent_notification_end_hour = 2131362048;
			
			public const int cl_custom_silent_notification_from_part = 2131362049;
			
			public const int cl_custom_silent_notification_header = 2131362050;
			
			public const int cl_custom_silent_notification_start_date = 2131362051;
			
			public const int cl_custom_silent_notification_start_hour = 2131362052;
			
			public const int cl_decline_feedback_dialog_description_container = 2131362053;
			
			public const int cl_development_add_value_close_container = 2131362054;
			
			public const int cl_development_add_value_comment = 2131362055;
			
			public const int cl_development_add_value_value_exceptionnal = 2131362056;
			
			public const int cl_development_add_value_value_good = 2131362057;
			
			public const int cl_development_add_value_value_needs_attention = 2131362058;
			
			public const int cl_development_objective_detail_dates_container = 2131362059;
			
			public const int cl_development_objective_detail_done_date_container = 2131362060;
			
			public const int cl_development_objective_detail_due_date_container = 2131362061;
			
			public const int cl_dialog_add_assignment_close_button_container = 2131362062;
			
			public const int cl_dialog_add_playlist_close_container = 2131362063;
			
			public const int cl_dialog_add_playlist_content = 2131362064;
			
			public const int cl_dialog_add_playlist_description_container = 2131362065;
			
			public const int cl_dialog_add_playlist_switch_container = 2131362066;
			
			public const int cl_dialog_add_playlist_title_container = 2131362067;
			
			public const int cl_dialog_checkin_detail_container = 2131362068;
			
			public const int cl_dialog_confirm_done_objective_are_you_sure_title = 2131362069;
			
			public const int cl_dialog_confirm_done_objective_close_button_container = 2131362070;
			
			public const int cl_dialog_confirm_update_target_role_container = 2131362071;
			
			public const int cl_dialog_confirm_update_target_role_objective_close_button_container = 2131362072;
			
			public const int cl_dialog_edit_assignment_close_button_container = 2131362073;
			
			public const int cl_dialog_edit_assignment_old_project_bigramme_container = 2131362074;
			
			public const int cl_dialog_give_feedback_close_container = 2131362075;
			
			public const int cl_dialog_give_feedback_content = 2131362076;
			
			public const int cl_dialog_more_menu_action_buttons_container = 2131362077;
			
			public const int cl_dialog_more_menu_buton_one_container = 2131362078;
			
			public const int cl_dialog_more_menu_button_three_container = 2131362079;
			
			public const int cl_dialog_more_menu_button_two_container = 2131362080;
			
			public const int cl_dialog_more_menu_cancel_container = 2131362081;
			
			public const int cl_dialog_settings_custom_close = 2131362082;
			
			public const int cl_dialog_settings_custom_end_date = 2131362083;
			
			public const int cl_dialog_settings_custom_end_date_time = 2131362084;
			
			public const int cl_dialog_settings_custom_start_date = 2131362085;
			
			public const int cl_dialog_settings_custom_start_date_time = 2131362086;
			
			public const int cl_dialog_use_fingerprint_activate = 2131362087;
			
			public const int cl_dialog_use_fingerprint_later = 2131362088;
			
			public const int cl_direct_team_home_account_accept_container = 2131362089;
			
			public const int cl_direct_team_home_account_back = 2131362090;
			
			public const int cl_direct_team_home_account_checkin_target_role_container = 2131362091;
			
			public const int cl_direct_team_home_account_current_target_role_container = 2131362092;
			
			public const int cl_direct_team_home_account_decline_container = 2131362093;
			
			public const int cl_direct_team_home_account_section_component = 2131362094;
			
			public const int cl_direct_team_home_account_target_job_accept_container = 2131362095;
			
			public const int cl_direct_team_home_account_target_job_container = 2131362096;
			
			public const int cl_direct_team_home_account_target_job_decline_container = 2131362097;
			
			public const int cl_direct_team_home_account_waiting_checkin = 2131362098;
			
			public const int cl_empty_assignments_add_assignment_container = 2131362099;
			
			public const int cl_faq_result_back_container = 2131362100;
			
			public const int cl_feedback_attach_objective_assignments = 2131362101;
			
			public const int cl_feedback_attach_objective_back_container = 2131362102;
			
			public const int cl_feedback_attach_objective_confirm = 2131362103;
			
			public const int cl_feedback_attach_objective_development_container = 2131362104;
			
			public const int cl_feedback_attach_objective_header = 2131362105;
			
			public const int cl_feedback_detail_demand_container = 2131362106;
			
			public const int cl_feedback_detail_header_button_back_container = 2131362107;
			
			public const int cl_feedback_detail_header_button_more_container = 2131362108;
			
			public const int cl_feedback_detail_my_content_status_container = 2131362109;
			
			public const int cl_feedback_detail_my_content_user_about_me_container = 2131362110;
			
			public const int cl_feedback_detail_my_content_user_about_my_team_container = 2131362111;
			
			public const int cl_feedback_detail_my_content_user_about_my_team_images = 2131362112;
			
			public const int cl_feedback_detail_my_content_user_about_my_team_receiver = 2131362113;
			
			public const int cl_feedback_detail_my_content_user_about_my_team_sender = 2131362114;
			
			public const int cl_feedback_detail_my_content_user_about_my_team_sent_to = 2131362115;
			
			public const int cl_feedback_detail_my_content_user_container = 2131362116;
			
			public const int cl_feedback_detail_objectives_attach_container = 2131362117;
			
			public const int cl_feedback_detail_objectives_container = 2131362118;
			
			public const int cl_feedback_detail_objectives_expandable_header = 2131362119;
			
			public const int cl_feedback_detail_objectives_no_objectives_attach_container = 2131362120;
			
			public const int cl_feedback_detail_objectives_no_objectives_container = 2131362121;
			
			public const int cl_feedback_detail_other_content_buttons_container = 2131362122;
			
			public const int cl_feedback_give_project = 2131362123;
			
			public const int cl_feedback_request_give_tab = 2131362124;
			
			public const int cl_feedback_request_made_to_add_people = 2131362125;
			
			public const int cl_feedback_request_made_to_selected_users_container = 2131362126;
			
			public const int cl_feedback_request_project = 2131362127;
			
			public const int cl_feedback_request_request_tab = 2131362128;
			
			public const int cl_feedback_request_tab = 2131362129;
			
			public const int cl_feedback_request_title_header = 2131362130;
			
			public const int cl_general_notification_detail_close_button_container = 2131362131;
			
			public const int cl_give_feeback_disclamer = 2131362132;
			
			public const int cl_give_feeback_disclamer_button = 2131362133;
			
			public const int cl_give_feeback_disclamer_container = 2131362134;
			
			public const int cl_give_feedback_project_bigramme_container = 2131362135;
			
			public const int cl_give_feedback_root = 2131362136;
			
			public const int cl_home_navbar = 2131362137;
			
			public const int cl_home_page_top_container = 2131362138;
			
			public const int cl_learning_playlist_detail_add_link_container = 2131362139;
			
			public const int cl_learning_playlist_detail_attach_container = 2131362140;
			
			public const int cl_learning_playlist_detail_back_button_container = 2131362141;
			
			public const int cl_learning_playlist_detail_dates = 2131362144;
			
			public const int cl_learning_playlist_detail_date_creation = 2131362142;
			
			public const int cl_learning_playlist_detail_date_saved = 2131362143;
			
			public const int cl_learning_playlist_official_container = 2131362145;
			
			public const int cl_learning_playlist_result_container = 2131362146;
			
			public const int cl_learning_playlist_shared_by_container = 2131362147;
			
			public const int cl_learning_sticky_tab_component = 2131362148;
			
			public const int cl_learning_title_container_container = 2131362149;
			
			public const int cl_learning_top_header_component = 2131362150;
			
			public const int cl_login_main_container = 2131362151;
			
			public const int cl_my_account_interests = 2131362152;
			
			public const int cl_my_account_menu = 2131362153;
			
			public const int cl_my_account_menu_assignments = 2131362154;
			
			public const int cl_my_account_menu_business_objective = 2131362155;
			
			public const int cl_my_account_menu_development = 2131362156;
			
			public const int cl_my_account_menu_feedbacks = 2131362157;
			
			public const int cl_my_account_menu_learning = 2131362158;
			
			public const int cl_my_account_menu_saved = 2131362159;
			
			public const int cl_my_account_my_career_manager = 2131362160;
			
			public const int cl_my_account_my_career_manager_check_in = 2131362161;
			
			public const int cl_my_account_my_career_manager_check_in_requested_container = 2131362162;
			
			public const int cl_my_account_my_infos = 2131362163;
			
			public const int cl_my_account_no_target_role_container = 2131362164;
			
			public const int cl_my_account_targeted_job = 2131362165;
			
			public const int cl_my_account_waiting_target_role_container = 2131362166;
			
			public const int cl_my_profil_container_my_infos = 2131362167;
			
			public const int cl_my_profile_container = 2131362168;
			
			public const int cl_navbar_account = 2131362170;
			
			public const int cl_navbar_feedback = 2131362171;
			
			public const int cl_navbar_home = 2131362172;
			
			public const int cl_navbar_notif = 2131362173;
			
			public const int cl_nav_bar_search = 2131362169;
			
			public const int cl_news_detail_attach = 2131362174;
			
			public const int cl_news_detail_attach_container = 2131362175;
			
			public const int cl_news_detail_close_button_container = 2131362176;
			
			public const int cl_news_detail_created_date_container = 2131362177;
			
			public const int cl_news_detail_dates_container = 2131362178;
			
			public const int cl_news_detail_read_more_button_container = 2131362179;
			
			public const int cl_news_detail_saved_date_container = 2131362180;
			
			public const int cl_notifications_container = 2131362190;
			
			public const int cl_notifications_filter_tag_container = 2131362191;
			
			public const int cl_notification_detail_back_container = 2131362183;
			
			public const int cl_notification_detail_demand_container = 2131362184;
			
			public const int cl_notification_detail_page_title = 2131362185;
			
			public const int cl_notification_detail_response_container = 2131362186;
			
			public const int cl_notification_filter_container = 2131362187;
			
			public const int cl_notification_filter_number = 2131362188;
			
			public const int cl_notification_row_category_background = 2131362189;
			
			public const int cl_no_notification_container = 2131362181;
			
			public const int cl_no_target_role_container = 2131362182;
			
			public const int cl_objective_detail_back_container = 2131362192;
			
			public const int cl_objective_detail_comment_container = 2131362193;
			
			public const int cl_objective_detail_comment_status_container = 2131362194;
			
			public const int cl_objective_detail_done_container = 2131362195;
			
			public const int cl_objective_detail_feedback_attach_and_request_container = 2131362196;
			
			public const int cl_objective_detail_feedback_attach_container = 2131362197;
			
			public const int cl_objective_detail_feedback_container = 2131362198;
			
			public const int cl_objective_detail_feedback_request_container = 2131362199;
			
			public const int cl_objective_detail_learning_container = 2131362200;
			
			public const int cl_objective_detail_navigation_bar = 2131362201;
			
			public const int cl_objective_detail_objective_direct_team_buttons = 2131362202;
			
			public const int cl_profil_assignments_add_assignment = 2131362203;
			
			public const int cl_profil_assignments_header_background = 2131362204;
			
			public const int cl_profil_assignments_no_result_container = 2131362205;
			
			public const int cl_profil_assignments_result_container = 2131362206;
			
			public const int cl_project_detail_assessment_assignment_manager_container = 2131362207;
			
			public const int cl_project_detail_assessment_button_sticky = 2131362208;
			
			public const int cl_project_detail_assessment_declined_container = 2131362209;
			
			public const int cl_project_detail_assessment_received_container = 2131362210;
			
			public const int cl_project_detail_assessment_request_container = 2131362211;
			
			public const int cl_project_detail_assessment_requested = 2131362212;
			
			public const int cl_project_detail_assessment_waiting_component = 2131362213;
			
			public const int cl_project_detail_assessment_waiting_component_container = 2131362214;
			
			public const int cl_project_detail_objective_add_objective = 2131362215;
			
			public const int cl_project_detail_objective_button_sticky = 2131362216;
			
			public const int cl_project_detail_objective_deleted_container = 2131362217;
			
			public const int cl_project_detail_objective_done_container = 2131362218;
			
			public const int cl_project_detail_objective_no_goals_container = 2131362219;
			
			public const int cl_project_detail_objective_see_more_button = 2131362220;
			
			public const int cl_project_detail_objective_todo_container = 2131362221;
			
			public const int cl_project_detail_objective_waiting_component = 2131362222;
			
			public const int cl_project_detail_objective_waiting_container = 2131362223;
			
			public const int cl_project_detail_objective_waiting_message = 2131362224;
			
			public const int cl_project_detail_tabs_container2_sticky = 2131362225;
			
			public const int cl_recommend_back_container = 2131362226;
			
			public const int cl_recommend_confirm = 2131362227;
			
			public const int cl_recommend_header = 2131362228;
			
			public const int cl_recommend_header_list_one = 2131362229;
			
			public const int cl_recommend_header_list_two = 2131362230;
			
			public const int cl_recommend_title_container = 2131362231;
			
			public const int cl_remove_search_container = 2131362232;
			
			public const int cl_request_feeback_disclamer = 2131362233;
			
			public const int cl_request_feeback_disclamer_button = 2131362234;
			
			public const int cl_request_feeback_disclamer_container = 2131362235;
			
			public const int cl_request_feedback_project_bigramme_container = 2131362236;
			
			public const int cl_request_feedback_root = 2131362237;
			
			public const int cl_row_account_development_assessment = 2131362238;
			
			public const int cl_row_account_development_assessment_date = 2131362239;
			
			public const int cl_row_account_development_assessment_evaluated_by_container = 2131362240;
			
			public const int cl_row_account_development_objective_detail_learning_logo_container = 2131362241;
			
			public const int cl_row_account_development_value_container = 2131362242;
			
			public const int cl_row_account_settings_language_choose_container = 2131362243;
			
			public const int cl_row_add_value_options_content = 2131362244;
			
			public const int cl_row_assignment_assessment_requested_to_container = 2131362245;
			
			public const int cl_row_assignment_team_list_of_people_notification = 2131362246;
			
			public const int cl_row_assignment_team_list_of_project_logo = 2131362247;
			
			public const int cl_row_assignment_team_list_of_project_point = 2131362248;
			
			public const int cl_row_checkin = 2131362249;
			
			public const int cl_row_direct_team_people_notification = 2131362250;
			
			public const int cl_row_feedback_attach_objective_project_logo_container = 2131362251;
			
			public const int cl_row_feedback_attach_objective_project_title_container = 2131362252;
			
			public const int cl_row_feedback_bottom = 2131362253;
			
			public const int cl_row_feedback_buttons = 2131362254;
			
			public const int cl_row_feedback_checkbox_container = 2131362255;
			
			public const int cl_row_feedback_images = 2131362256;
			
			public const int cl_row_feedback_nb_objectives = 2131362257;
			
			public const int cl_row_feedback_request_made_to_selected_remove = 2131362258;
			
			public const int cl_row_feedback_top = 2131362259;
			
			public const int cl_row_learning_recommendations_top_rating = 2131362260;
			
			public const int cl_row_objective_comment_author_container = 2131362261;
			
			public const int cl_row_objective_comment_status_container = 2131362262;
			
			public const int cl_row_saved_document_rating = 2131362263;
			
			public const int cl_row_search_category_container = 2131362264;
			
			public const int cl_row_search_result_badge_image_container = 2131362265;
			
			public const int cl_row_search_result_type_container = 2131362266;
			
			public const int cl_row_search_suggestion_container = 2131362267;
			
			public const int cl_row_target_job_category_name_container = 2131362268;
			
			public const int cl_saved_document_detail_back_button = 2131362269;
			
			public const int cl_saved_document_learning_result_container = 2131362270;
			
			public const int cl_saved_document_news_result_container = 2131362271;
			
			public const int cl_saved_document_recommend_by_manager_result_container = 2131362272;
			
			public const int cl_saved_document_sticky_tab_component = 2131362273;
			
			public const int cl_saved_document_top_header_component = 2131362274;
			
			public const int cl_search_detail_attach = 2131362275;
			
			public const int cl_search_detail_attach_container = 2131362276;
			
			public const int cl_search_detail_close_button_container = 2131362277;
			
			public const int cl_search_detail_read_more_button_container = 2131362278;
			
			public const int cl_search_detail_type = 2131362279;
			
			public const int cl_search_filter_container = 2131362280;
			
			public const int cl_search_filter_sort_container = 2131362281;
			
			public const int cl_search_filters_back_button_container = 2131362282;
			
			public const int cl_search_filters_clear_container = 2131362283;
			
			public const int cl_search_filters_header = 2131362284;
			
			public const int cl_search_filters_navbar_container = 2131362285;
			
			public const int cl_search_filters_tags_container = 2131362286;
			
			public const int cl_search_filters_title_container = 2131362287;
			
			public const int cl_search_no_result_container = 2131362288;
			
			public const int cl_search_no_result_message_container = 2131362289;
			
			public const int cl_search_no_result_text = 2131362290;
			
			public const int cl_search_no_result_title = 2131362291;
			
			public const int cl_search_result_categories_container = 2131362292;
			
			public const int cl_search_result_container = 2131362293;
			
			public const int cl_search_search_bar_container = 2131362294;
			
			public const int cl_search_sort_container = 2131362295;
			
			public const int cl_search_title_container = 2131362296;
			
			public const int cl_search_top_bar = 2131362297;
			
			public const int cl_silent_notification_back_container = 2131362298;
			
			public const int cl_silent_notification_container = 2131362299;
			
			public const int cl_silent_notification_header = 2131362300;
			
			public const int cl_tab_job = 2131362301;
			
			public const int cl_tab_news = 2131362302;
			
			public const int cl_target_job_back_container = 2131362303;
			
			public const int cl_target_job_current_target_role_container = 2131362304;
			
			public const int cl_target_job_current_target_role_informations_container = 2131362305;
			
			public const int cl_target_job_header = 2131362306;
			
			public const int cl_target_job_row_container = 2131362307;
			
			public const int cl_target_job_update_close_button_container = 2131362308;
			
			public const int cl_target_job_update_header = 2131362309;
			
			public const int cl_target_job_update_waiting_component = 2131362310;
			
			public const int cl_target_job_update_waiting_container = 2131362311;
			
			public const int cl_target_job_waiting_approval_component = 2131362312;
			
			public const int cl_target_job_waiting_approval_container = 2131362313;
			
			public const int cl_test = 2131362314;
			
			public const int cl_title = 2131362315;
			
			public const int cl_token = 2131362316;
			
			public const int cl_token_top_container = 2131362317;
			
			public const int cl_toolbar_notification_number = 2131362318;
			
			public const int cl_top_header = 2131362319;
			
			public const int cl_view_all = 2131362320;
			
			public const int cl_waiting_container = 2131362321;
			
			public const int cl_waiting_for_approval_component_container = 2131362322;
			
			public const int cl_waiting_for_approval_component_notif_container = 2131362323;
			
			public const int cl_waiting_for_approval_objective_status = 2131362324;
			
			public const int collapseActionView = 2131362328;
			
			public const int component_account_development_checkin_no_result = 2131362329;
			
			public const int component_account_development_objective_no_result = 2131362330;
			
			public const int component_assessment_detail_about_me = 2131362331;
			
			public const int component_assessment_detail_about_me_header = 2131362332;
			
			public const int component_assessment_detail_about_me_my_content = 2131362333;
			
			public const int component_assessment_detail_about_me_other_content = 2131362334;
			
			public const int component_assessment_detail_about_my_team = 2131362335;
			
			public const int component_assessment_detail_about_my_team_header = 2131362336;
			
			public const int component_assessment_detail_about_my_team_my_content = 2131362337;
			
			public const int component_assessment_detail_about_other = 2131362338;
			
			public const int component_assessment_detail_about_other_header = 2131362339;
			
			public const int component_assessment_detail_about_other_my_content = 2131362340;
			
			public const int component_assessment_detail_about_other_other_content = 2131362341;
			
			public const int component_assignment_assessment = 2131362342;
			
			public const int component_assignment_objective = 2131362343;
			
			public const int component_assignment_sticky_tab = 2131362344;
			
			public const int component_asssessment_detail_about_my_team_other_content = 2131362345;
			
			public const int component_business_objective_objective = 2131362346;
			
			public const int component_content_detail = 2131362347;
			
			public const int component_development_checkin = 2131362348;
			
			public const int component_development_objective = 2131362349;
			
			public const int component_development_value = 2131362350;
			
			public const int component_dialog_add_assignment_assignment_manager = 2131362351;
			
			public const int component_dialog_add_assignment_assignment_name = 2131362352;
			
			public const int component_dialog_add_assignment_project_code = 2131362353;
			
			public const int component_dialog_confirm_done_objective_objective_skill = 2131362354;
			
			public const int component_dialog_edit_assignment_new_project_code = 2131362355;
			
			public const int component_direct_team_home_account_section_component = 2131362356;
			
			public const int component_disclaimer_feedback = 2131362357;
			
			public const int component_done_objective = 2131362358;
			
			public const int component_feedback_detail_about_me = 2131362359;
			
			public const int component_feedback_detail_about_me_header = 2131362360;
			
			public const int component_feedback_detail_about_me_my_content = 2131362361;
			
			public const int component_feedback_detail_about_me_other_content = 2131362362;
			
			public const int component_feedback_detail_about_me_other_objectives = 2131362363;
			
			public const int component_feedback_detail_about_my_team = 2131362364;
			
			public const int component_feedback_detail_about_my_team_header = 2131362365;
			
			public const int component_feedback_detail_about_my_team_my_content = 2131362366;
			
			public const int component_feedback_detail_about_my_team_other_content = 2131362367;
			
			public const int component_feedback_detail_about_other = 2131362368;
			
			public const int component_feedback_detail_about_other_header = 2131362369;
			
			public const int component_feedback_detail_about_other_my_content = 2131362370;
			
			public const int component_feedback_detail_about_other_objectives_expandable = 2131362371;
			
			public const int component_feedback_detail_about_other_other_content = 2131362372;
			
			public const int component_feedback_give_user_selected = 2131362373;
			
			public const int component_feedback_request_made_for = 2131362374;
			
			public const int component_feedback_request_made_to = 2131362375;
			
			public const int component_learning_my_playlists = 2131362376;
			
			public const int component_learning_playlist_no_result = 2131362377;
			
			public const int component_learning_playlist_rating = 2131362378;
			
			public const int component_learning_recommendations = 2131362379;
			
			public const int component_my_account_waiting_target_role = 2131362380;
			
			public const int component_objective_add_comment = 2131362381;
			
			public const int component_objective_detail_comment = 2131362382;
			
			public const int component_objective_detail_feedback = 2131362383;
			
			public const int component_rating_star_five = 2131362384;
			
			public const int component_rating_star_four = 2131362385;
			
			public const int component_rating_star_one = 2131362386;
			
			public const int component_rating_star_three = 2131362387;
			
			public const int component_rating_star_two = 2131362388;
			
			public const int component_row_saved_document_bottom_line = 2131362389;
			
			public const int component_saved_documents_contents = 2131362393;
			
			public const int component_saved_documents_learning = 2131362394;
			
			public const int component_saved_documents_recommend_by_manager = 2131362395;
			
			public const int component_saved_document_learning_no_result = 2131362390;
			
			public const int component_saved_document_news_no_result = 2131362391;
			
			public const int component_saved_document_recommend_by_manager_no_result = 2131362392;
			
			public const int component_search_category_tab = 2131362396;
			
			public const int component_target_job_update_row_objective_skill = 2131362397;
			
			public const int configurePinButton = 2131362398;
			
			public const int constraintLayout = 2131362399;
			
			public const int constraintLayout10 = 2131362400;
			
			public const int constraintLayout11 = 2131362401;
			
			public const int constraintLayout12 = 2131362402;
			
			public const int constraintLayout13 = 2131362403;
			
			public const int constraintLayout14 = 2131362404;
			
			public const int constraintLayout15 = 2131362405;
			
			public const int constraintLayout16 = 2131362406;
			
			public const int constraintLayout17 = 2131362407;
			
			public const int constraintLayout18 = 2131362408;
			
			public const int constraintLayout19 = 2131362409;
			
			public const int constraintLayout2 = 2131362410;
			
			public const int constraintLayout20 = 2131362411;
			
			public const int constraintLayout21 = 2131362412;
			
			public const int constraintLayout22 = 2131362413;
			
			public const int constraintLayout23 = 2131362414;
			
			public const int constraintLayout24 = 2131362415;
			
			public const int constraintLayout25 = 2131362416;
			
			public const int constraintLayout26 = 2131362417;
			
			public const int constraintLayout3 = 2131362418;
			
			public const int constraintLayout30 = 2131362419;
			
			public const int constraintLayout32 = 2131362420;
			
			public const int constraintLayout37 = 2131362421;
			
			public const int constraintLayout6 = 2131362422;
			
			public const int constraintLayout7 = 2131362423;
			
			public const int constraintLayout70 = 2131362424;
			
			public const int constraintLayout8 = 2131362425;
			
			public const int constraintLayout9 = 2131362426;
			
			public const int container = 2131362427;
			
			public const int content = 2131362428;
			
			public const int contentPanel = 2131362429;
			
			public const int coordinator = 2131362430;
			
			public const int countries = 2131362431;
			
			public const int countryName = 2131362432;
			
			public const int countryView = 2131362433;
			
			public const int CTRL = 2131361793;
			
			public const int custom = 2131362434;
			
			public const int customPanel = 2131362435;
			
			public const int dark = 2131362436;
			
			public const int dateTextView = 2131362437;
			
			public const int decelerate = 2131362438;
			
			public const int decor_content_parent = 2131362439;
			
			public const int default_activity_button = 2131362440;
			
			public const int descriptionTextView = 2131362441;
			
			public const int design_bottom_sheet = 2131362442;
			
			public const int design_menu_item_action_area = 2131362443;
			
			public const int design_menu_item_action_area_stub = 2131362444;
			
			public const int design_menu_item_text = 2131362445;
			
			public const int design_navigation_view = 2131362446;
			
			public const int dialog_loader_label = 2131362447;
			
			public const int dialog_loader_progress_bar = 2131362448;
			
			public const int dimensions = 2131362449;
			
			public const int direct = 2131362450;
			
			public const int direct_team_tag = 2131362451;
			
			public const int disableHome = 2131362452;
			
			public const int divider = 2131362453;
			
			public const int divider1 = 2131362454;
			
			public const int edit_query = 2131362455;
			
			public const int end = 2131362456;
			
			public const int end_padder = 2131362457;
			
			public const int enterAlways = 2131362458;
			
			public const int enterAlwaysCollapsed = 2131362459;
			
			public const int errorTextView = 2131362460;
			
			public const int et_add_development_objective_dialog_name = 2131362461;
			
			public const int et_add_development_objective_dialog_objective_description = 2131362462;
			
			public const int et_add_link_content = 2131362463;
			
			public const int et_add_link_image = 2131362464;
			
			public const int et_add_link_title = 2131362465;
			
			public const int et_add_link_url = 2131362466;
			
			public const int et_checkin_dialog_detail = 2131362467;
			
			public const int et_comment = 2131362468;
			
			public const int et_component_basic_dialog_with_et_content = 2131362469;
			
			public const int et_component_edittext_with_suggestion_search = 2131362470;
			
			public const int et_corp = 2131362471;
			
			public const int et_decline_feedback_dialog_description = 2131362472;
			
			public const int et_development_add_value_comment_content = 2131362473;
			
			public const int et_dialog_add_assignment_current_role = 2131362474;
			
			public const int et_dialog_add_playlist_description = 2131362475;
			
			public const int et_dialog_add_playlist_title = 2131362476;
			
			public const int et_dialog_decline_target_role_reason = 2131362477;
			
			public const int et_dialog_give_feedback_content = 2131362478;
			
			public const int et_enter_keyword = 2131362479;
			
			public const int et_feedback_give_content = 2131362480;
			
			public const int et_feedback_request_content = 2131362481;
			
			public const int et_request_assessment_dialog_description = 2131362482;
			
			public const int et_search = 2131362483;
			
			public const int et_token = 2131362484;
			
			public const int exitUntilCollapsed = 2131362485;
			
			public const int expanded_menu = 2131362489;
			
			public const int expandFinishedListButton = 2131362486;
			
			public const int expandOnGoingListButton = 2131362487;
			
			public const int expand_activities_button = 2131362488;
			
			public const int external_jobs_header = 2131362490;
			
			public const int fastOutLinearIn = 2131362491;
			
			public const int fastOutSlowIn = 2131362492;
			
			public const int feedbackTitle = 2131362493;
			
			public const int fill = 2131362494;
			
			public const int fill_horizontal = 2131362495;
			
			public const int fill_vertical = 2131362496;
			
			public const int filled = 2131362497;
			
			public const int fingerprint_btnCancel = 2131362498;
			
			public const int fingerprint_btnFallback = 2131362499;
			
			public const int fingerprint_imgFingerprint = 2131362500;
			
			public const int fingerprint_txtHelp = 2131362501;
			
			public const int fingerprint_txtReason = 2131362502;
			
			public const int finishedHeader = 2131362503;
			
			public const int finishedList = 2131362504;
			
			public const int @fixed = 2131362505;
			
			public const int forever = 2131362506;
			
			public const int formerResearchHeader = 2131362507;
			
			public const int fragmentContainer = 2131362508;
			
			public const int FUNCTION = 2131361794;
			
			public const int general_notification_detail_main_container = 2131362509;
			
			public const int ghost_view = 2131362510;
			
			public const int gl_row_account_development_objective_detail_learning = 2131362511;
			
			public const int gone = 2131362512;
			
			public const int grey_bar = 2131362513;
			
			public const int group_divider = 2131362514;
			
			public const int guideline10 = 2131362515;
			
			public const int guideline11 = 2131362516;
			
			public const int guideline7 = 2131362517;
			
			public const int guideline8 = 2131362518;
			
			public const int guideline9 = 2131362519;
			
			public const int header_learning = 2131362520;
			
			public const int header_saved_document = 2131362521;
			
			public const int helpText = 2131362522;
			
			public const int home = 2131362523;
			
			public const int homeAsUp = 2131362524;
			
			public const int horizontal = 2131362525;
			
			public const int hsv_notifications_filter_tag = 2131362526;
			
			public const int icon = 2131362527;
			
			public const int icon_group = 2131362528;
			
			public const int icon_only = 2131362529;
			
			public const int ifRoom = 2131362530;
			
			public const int image = 2131362531;
			
			public const int imageButton2 = 2131362532;
			
			public const int imageview = 2131362575;
			
			public const int imageView = 2131362533;
			
			public const int imageView1 = 2131362534;
			
			public const int imageView10 = 2131362535;
			
			public const int imageView11 = 2131362536;
			
			public const int imageView12 = 2131362537;
			
			public const int imageView13 = 2131362538;
			
			public const int imageView14 = 2131362539;
			
			public const int imageView15 = 2131362540;
			
			public const int imageView16 = 2131362541;
			
			public const int imageView17 = 2131362542;
			
			public const int imageView18 = 2131362543;
			
			public const int imageView19 = 2131362544;
			
			public const int imageView2 = 2131362545;
			
			public const int imageView20 = 2131362546;
			
			public const int imageView21 = 2131362547;
			
			public const int imageView22 = 2131362548;
			
			public const int imageView23 = 2131362549;
			
			public const int imageView24 = 2131362550;
			
			public const int imageView25 = 2131362551;
			
			public const int imageView26 = 2131362552;
			
			public const int imageView261 = 2131362553;
			
			public const int imageView27 = 2131362554;
			
			public const int imageView270 = 2131362555;
			
			public const int imageView28 = 2131362556;
			
			public const int imageView29 = 2131362557;
			
			public const int imageView3 = 2131362558;
			
			public const int imageView30 = 2131362559;
			
			public const int imageView31 = 2131362560;
			
			public const int imageView34 = 2131362561;
			
			public const int imageView35 = 2131362562;
			
			public const int imageView38 = 2131362563;
			
			public const int imageView4 = 2131362564;
			
			public const int imageView40 = 2131362565;
			
			public const int imageView5 = 2131362566;
			
			public const int imageView6 = 2131362567;
			
			public const int imageView7 = 2131362568;
			
			public const int imageView8 = 2131362569;
			
			public const int imageView9 = 2131362570;
			
			public const int imageView_custom_silent_notification_from_1 = 2131362571;
			
			public const int imageView_custom_silent_notification_from_2 = 2131362572;
			
			public const int imageView_custom_silent_notification_to_1 = 2131362573;
			
			public const int imageView_custom_silent_notification_to_2 = 2131362574;
			
			public const int info = 2131362576;
			
			public const int invisible = 2131362577;
			
			public const int italic = 2131362578;
			
			public const int item_touch_helper_previous_elevation = 2131362579;
			
			public const int iv_account_development_checkin_accepted = 2131362580;
			
			public const int iv_account_development_checkin_declined = 2131362581;
			
			public const int iv_account_development_checkin_expired = 2131362582;
			
			public const int iv_account_development_checkin_waiting_for_response = 2131362583;
			
			public const int iv_account_development_objective_archived = 2131362584;
			
			public const int iv_account_development_objective_delete = 2131362585;
			
			public const int iv_account_development_objective_done = 2131362586;
			
			public const int iv_account_development_objective_todo = 2131362587;
			
			public const int iv_account_feedback_list_one_header_arrow = 2131362588;
			
			public const int iv_account_feedback_list_two_header_arrow = 2131362589;
			
			public const int iv_account_feedback_received_nb_objectives = 2131362590;
			
			public const int iv_account_feedback_received_pending_sender = 2131362591;
			
			public const int iv_account_header_direct_team_tab_1_footer = 2131362592;
			
			public const int iv_account_header_image_direct_team = 2131362593;
			
			public const int iv_account_header_tab_1_footer = 2131362594;
			
			public const int iv_account_settings_notification_my_account_arrow = 2131362595;
			
			public const int iv_account_settings_notification_my_assignment_team_arrow = 2131362596;
			
			public const int iv_account_settings_notification_my_direct_team_arrow = 2131362597;
			
			public const int iv_account_settings_silent_notification_add_custom_blue_cross = 2131362598;
			
			public const int iv_account_topbar_assignment_team_bottom_line = 2131362599;
			
			public const int iv_account_topbar_direct_team_bottom_line = 2131362600;
			
			public const int iv_add_development_objective_dialog_close_button = 2131362601;
			
			public const int iv_assignment_header_back = 2131362602;
			
			public const int iv_assignment_header_more = 2131362603;
			
			public const int iv_assignment_header_project_image_background = 2131362604;
			
			public const int iv_assignment_header_tab_1 = 2131362605;
			
			public const int iv_assignment_header_tab_2 = 2131362606;
			
			public const int iv_assignment_header_user_image = 2131362607;
			
			public const int iv_assignment_team_list_of_people_project_logo = 2131362608;
			
			public const int iv_assignment_team_list_of_project_finished_arrow = 2131362609;
			
			public const int iv_assignment_team_list_of_project_no_project_illustration = 2131362610;
			
			public const int iv_assignment_team_list_of_project_on_going_arrow = 2131362611;
			
			public const int iv_checkin_dialog_career_manager = 2131362612;
			
			public const int iv_checkin_dialog_close_button = 2131362613;
			
			public const int iv_component_basic_dialog_with_et_close = 2131362614;
			
			public const int iv_component_edittext_with_suggestion_bigramme = 2131362615;
			
			public const int iv_component_edittext_with_suggestion_search = 2131362616;
			
			public const int iv_component_skil_icon = 2131362617;
			
			public const int iv_component_suggestion_project_bigramme_background = 2131362618;
			
			public const int iv_component_suggestion_user = 2131362619;
			
			public const int iv_component_top_header_back_image = 2131362620;
			
			public const int iv_component_top_header_more_image = 2131362621;
			
			public const int iv_content_detail_type = 2131362622;
			
			public const int iv_content_link_header_list_one_arrow = 2131362623;
			
			public const int iv_content_link_header_list_one_icon = 2131362624;
			
			public const int iv_content_link_header_list_two_arrow = 2131362625;
			
			public const int iv_content_link_header_list_two_icon = 2131362626;
			
			public const int iv_current_target_role_arrow = 2131362627;
			
			public const int iv_decline_feedback_dialog_close_button = 2131362628;
			
			public const int iv_decline_feedback_dialog_receiver = 2131362629;
			
			public const int iv_development_add_value_close = 2131362630;
			
			public const int iv_dialog_add_assignment_close = 2131362631;
			
			public const int iv_dialog_add_playlist_close = 2131362632;
			
			public const int iv_dialog_add_playlist_switch_icon = 2131362633;
			
			public const int iv_dialog_confirm_done_objective_close = 2131362634;
			
			public const int iv_dialog_confirm_update_target_role_objective_close = 2131362635;
			
			public const int iv_dialog_decline_target_role_close = 2131362636;
			
			public const int iv_dialog_edit_assignment_old_project_bigramme = 2131362637;
			
			public const int iv_dialog_give_feedback_close = 2131362638;
			
			public const int iv_dialog_settings_custom_close = 2131362639;
			
			public const int iv_direct_team_home_account_office_place = 2131362640;
			
			public const int iv_direct_team_home_account_photo = 2131362641;
			
			public const int iv_empty_assignments_illustration = 2131362642;
			
			public const int iv_faq_result_back = 2131362643;
			
			public const int iv_feedback_accepted_sender = 2131362644;
			
			public const int iv_feedback_attach_objective_development_arrow = 2131362645;
			
			public const int iv_feedback_detail_header_button_back = 2131362646;
			
			public const int iv_feedback_detail_header_button_more = 2131362647;
			
			public const int iv_feedback_detail_my_content_user = 2131362648;
			
			public const int iv_feedback_detail_my_content_waiting = 2131362649;
			
			public const int iv_feedback_detail_objectives_attach = 2131362650;
			
			public const int iv_feedback_detail_objectives_expandable_arrow = 2131362651;
			
			public const int iv_feedback_detail_objectives_expandable_icon = 2131362652;
			
			public const int iv_feedback_detail_other_content_user = 2131362653;
			
			public const int iv_feedback_project_objective = 2131362654;
			
			public const int iv_feedback_request_close_button = 2131362655;
			
			public const int iv_feedback_request_made_to_add_people = 2131362656;
			
			public const int iv_general_notification_detail_header_image = 2131362657;
			
			public const int iv_general_notification_mask = 2131362658;
			
			public const int iv_give_feedback_project_bigramme = 2131362659;
			
			public const int iv_learning_playlist_detail_add_link_icon = 2131362660;
			
			public const int iv_learning_playlist_more = 2131362661;
			
			public const int iv_learning_playlist_official = 2131362662;
			
			public const int iv_learning_playlist_private_followers_icon = 2131362663;
			
			public const int iv_learning_playlist_save_badge = 2131362664;
			
			public const int iv_learning_playlist_shared_by = 2131362665;
			
			public const int iv_lost_connection_background = 2131362666;
			
			public const int iv_maintenance_background = 2131362667;
			
			public const int iv_my_account_my_career_manager_photo = 2131362668;
			
			public const int iv_my_account_my_photo = 2131362669;
			
			public const int iv_my_account_target_role_arrow = 2131362670;
			
			public const int iv_news_detail_attach = 2131362671;
			
			public const int iv_news_detail_badge = 2131362672;
			
			public const int iv_news_detail_header_image = 2131362673;
			
			public const int iv_no_notifications_illustration = 2131362674;
			
			public const int iv_no_result = 2131362675;
			
			public const int iv_notification_detail_response_photo = 2131362676;
			
			public const int iv_notification_row = 2131362677;
			
			public const int iv_notification_row_category = 2131362678;
			
			public const int iv_notification_row_circle = 2131362679;
			
			public const int iv_objective_detail_comment_status = 2131362680;
			
			public const int iv_objective_detail_more = 2131362681;
			
			public const int iv_profil_assignments_header_background = 2131362682;
			
			public const int iv_profil_assignments_header_image = 2131362683;
			
			public const int iv_project_detail_assessment_assignment_manager = 2131362684;
			
			public const int iv_project_detail_assessment_assignment_manager_two = 2131362685;
			
			public const int iv_project_detail_assessment_bottom_sticky = 2131362686;
			
			public const int iv_project_detail_assessment_declined_image = 2131362687;
			
			public const int iv_project_detail_assessment_received_image = 2131362688;
			
			public const int iv_project_detail_objective_bottom_sticky = 2131362689;
			
			public const int iv_project_detail_objective_deleted_image = 2131362690;
			
			public const int iv_project_detail_objective_done_image = 2131362691;
			
			public const int iv_project_detail_objective_no_goals_illustration = 2131362692;
			
			public const int iv_project_detail_objective_todo_image = 2131362693;
			
			public const int iv_recommend_header_list_one_arrow = 2131362694;
			
			public const int iv_recommend_header_list_two_arrow = 2131362695;
			
			public const int iv_request_assessment_dialog_assignment_manager = 2131362696;
			
			public const int iv_request_assessment_dialog_close_button = 2131362697;
			
			public const int iv_request_feedback_project_bigramme = 2131362698;
			
			public const int iv_row_account_development_assessment_date = 2131362699;
			
			public const int iv_row_account_development_assessment_evaluated_by = 2131362700;
			
			public const int iv_row_account_development_objective_detail_feedback_photo = 2131362701;
			
			public const int iv_row_account_development_objective_detail_learning_image = 2131362702;
			
			public const int iv_row_account_development_objective_detail_learning_image_mask = 2131362703;
			
			public const int iv_row_account_development_objective_detail_learning_logo = 2131362704;
			
			public const int iv_row_account_development_value_image = 2131362705;
			
			public const int iv_row_assignments_objective_details_feedback = 2131362709;
			
			public const int iv_row_assignment_assessment_requested_to = 2131362706;
			
			public const int iv_row_assignment_team_list_of_people_image = 2131362707;
			
			public const int iv_row_assignment_team_list_of_project_logo = 2131362708;
			
			public const int iv_row_direct_team_people_image = 2131362710;
			
			public const int iv_row_feedback_attach_objective_project_arrow = 2131362711;
			
			public const int iv_row_feedback_attach_objective_project_logo = 2131362712;
			
			public const int iv_row_feedback_request_made_to = 2131362713;
			
			public const int iv_row_feedback_request_made_to_selected_remove = 2131362714;
			
			public const int iv_row_feedback_sent_for = 2131362715;
			
			public const int iv_row_home_page_latest_news_image = 2131362716;
			
			public const int iv_row_home_page_latest_news_mask = 2131362717;
			
			public const int iv_row_home_page_news_badge = 2131362718;
			
			public const int iv_row_home_page_news_image = 2131362719;
			
			public const int iv_row_learning_playlist = 2131362720;
			
			public const int iv_row_learning_recommendations_top_image = 2131362721;
			
			public const int iv_row_learning_recommendations_top_mask = 2131362722;
			
			public const int iv_row_learning_recommendations_top_nb_learnings = 2131362723;
			
			public const int iv_row_learning_recommendations_top_private = 2131362724;
			
			public const int iv_row_learning_recommendations_top_rating = 2131362725;
			
			public const int iv_row_objective_comment_author = 2131362726;
			
			public const int iv_row_recommend = 2131362727;
			
			public const int iv_row_saved_document_image = 2131362728;
			
			public const int iv_row_saved_document_nb_learnings = 2131362729;
			
			public const int iv_row_saved_document_private = 2131362730;
			
			public const int iv_row_saved_document_rating = 2131362731;
			
			public const int iv_row_search_category_arrow = 2131362732;
			
			public const int iv_row_search_filter = 2131362733;
			
			public const int iv_row_search_result = 2131362734;
			
			public const int iv_row_search_result_badge = 2131362735;
			
			public const int iv_row_search_result_type = 2131362736;
			
			public const int iv_row_search_user = 2131362737;
			
			public const int iv_row_target_job_category_arrow = 2131362738;
			
			public const int iv_search_detail_attach = 2131362739;
			
			public const int iv_search_detail_badge = 2131362740;
			
			public const int iv_search_detail_header_image = 2131362741;
			
			public const int iv_search_detail_type = 2131362742;
			
			public const int iv_search_filter = 2131362743;
			
			public const int iv_search_no_result_illustration = 2131362744;
			
			public const int iv_search_result_no_result_illustration = 2131362745;
			
			public const int iv_search_sort = 2131362746;
			
			public const int iv_splash_screen = 2131362747;
			
			public const int iv_target_job_header_background = 2131362748;
			
			public const int iv_toast = 2131362749;
			
			public const int iv_token = 2131362750;
			
			public const int iv_token_bottom = 2131362751;
			
			public const int iv_token_top = 2131362752;
			
			public const int iv_waiting_for_approval_component_clock = 2131362753;
			
			public const int jobDate = 2131362754;
			
			public const int jobDescription = 2131362755;
			
			public const int jobLocation = 2131362756;
			
			public const int jobName = 2131362757;
			
			public const int jobsDetailBU = 2131362760;
			
			public const int jobsDetailBUTitle = 2131362761;
			
			public const int jobsDetailCriteria = 2131362762;
			
			public const int jobsDetailCriteriaTitle = 2131362763;
			
			public const int jobsDetailDate = 2131362764;
			
			public const int jobsDetailDateTitle = 2131362765;
			
			public const int jobsDetailLocalisation = 2131362766;
			
			public const int jobsDetailRole = 2131362767;
			
			public const int jobsDetailRoleTitle = 2131362768;
			
			public const int jobsDetailSkills = 2131362769;
			
			public const int jobsDetailSkillsTitle = 2131362770;
			
			public const int jobsFilter = 2131362771;
			
			public const int jobsRecyclerView = 2131362772;
			
			public const int jobTermSearched = 2131362758;
			
			public const int jobTitle = 2131362759;
			
			public const int labeled = 2131362773;
			
			public const int lapin_id = 2131362774;
			
			public const int largeLabel = 2131362775;
			
			public const int learningTitle = 2131362776;
			
			public const int left = 2131362777;
			
			public const int light = 2131362778;
			
			public const int line1 = 2131362779;
			
			public const int line3 = 2131362780;
			
			public const int linear = 2131362781;
			
			public const int linearOutSlowIn = 2131362782;
			
			public const int listMode = 2131362783;
			
			public const int list_item = 2131362784;
			
			public const int ll_feedback_last_date = 2131362785;
			
			public const int loginBackground = 2131362786;
			
			public const int loginButton = 2131362787;
			
			public const int loginCleanButton = 2131362788;
			
			public const int loginInput = 2131362789;
			
			public const int loginInputText = 2131362790;
			
			public const int main_container = 2131362791;
			
			public const int main_container2 = 2131362792;
			
			public const int masked = 2131362793;
			
			public const int me_tag = 2131362794;
			
			public const int media_actions = 2131362795;
			
			public const int message = 2131362796;
			
			public const int META = 2131361795;
			
			public const int middle = 2131362797;
			
			public const int mini = 2131362798;
			
			public const int miter = 2131362799;
			
			public const int mtrl_child_content_container = 2131362800;
			
			public const int mtrl_internal_children_alpha_tag = 2131362801;
			
			public const int multiply = 2131362802;
			
			public const int navigation_header_container = 2131362803;
			
			public const int nestedScrollView = 2131362804;
			
			public const int never = 2131362805;
			
			public const int newsDetailBackButton = 2131362806;
			
			public const int newsDetailCategory = 2131362807;
			
			public const int newsDetailDate = 2131362808;
			
			public const int newsDetailDescription = 2131362809;
			
			public const int newsDetailImage = 2131362810;
			
			public const int newsDetailTitle = 2131362811;
			
			public const int newsRecyclerView = 2131362812;
			
			public const int news_detail_main_container = 2131362813;
			
			public const int none = 2131362814;
			
			public const int normal = 2131362815;
			
			public const int notEmployeeButton = 2131362816;
			
			public const int notification_background = 2131362817;
			
			public const int notification_filter_all = 2131362818;
			
			public const int notification_filter_assignment_team = 2131362819;
			
			public const int notification_filter_direct_team = 2131362820;
			
			public const int notification_filter_me = 2131362821;
			
			public const int notification_header_bottom_line = 2131362822;
			
			public const int notification_main_column = 2131362823;
			
			public const int notification_main_column_container = 2131362824;
			
			public const int objective_detail_skill_container = 2131362825;
			
			public const int onGoingHeader = 2131362826;
			
			public const int onGoingList = 2131362827;
			
			public const int order_by_date_latest = 2131362828;
			
			public const int order_by_date_oldest = 2131362829;
			
			public const int order_by_name_az = 2131362830;
			
			public const int order_by_name_za = 2131362831;
			
			public const int outline = 2131362832;
			
			public const int overshoot = 2131362833;
			
			public const int packed = 2131362834;
			
			public const int parallax = 2131362835;
			
			public const int parent = 2131362836;
			
			public const int parentPanel = 2131362837;
			
			public const int parent_matrix = 2131362838;
			
			public const int passInput = 2131362839;
			
			public const int passwordCleanButton = 2131362840;
			
			public const int passwordInputText = 2131362841;
			
			public const int pb_component_edit_text = 2131362842;
			
			public const int pb_my_account_menu_development = 2131362843;
			
			public const int pb_request_feedback_made_to = 2131362844;
			
			public const int pb_search = 2131362845;
			
			public const int pb_search_result = 2131362846;
			
			public const int percent = 2131362847;
			
			public const int pin = 2131362848;
			
			public const int progress_bar = 2131362849;
			
			public const int progress_bar_view = 2131362850;
			
			public const int progress_circular = 2131362851;
			
			public const int progress_horizontal = 2131362852;
			
			public const int projectAssessmentManager = 2131362853;
			
			public const int radio = 2131362854;
			
			public const int reasonText = 2131362855;
			
			public const int resultText = 2131362856;
			
			public const int right = 2131362857;
			
			public const int right_icon = 2131362858;
			
			public const int right_side = 2131362859;
			
			public const int round = 2131362860;
			
			public const int rv_account_development_assessment = 2131362861;
			
			public const int rv_account_development_checkin_accepted_list = 2131362862;
			
			public const int rv_account_development_checkin_declined_list = 2131362863;
			
			public const int rv_account_development_checkin_expired_list = 2131362864;
			
			public const int rv_account_development_checkin_none_list = 2131362865;
			
			public const int rv_account_development_checkin_waiting_for_response_list = 2131362866;
			
			public const int rv_account_development_objective_archived_list = 2131362867;
			
			public const int rv_account_development_objective_delete_list = 2131362868;
			
			public const int rv_account_development_objective_done_list = 2131362869;
			
			public const int rv_account_development_objective_none_list = 2131362870;
			
			public const int rv_account_development_objective_pending_list = 2131362871;
			
			public const int rv_account_development_objective_todo_list = 2131362872;
			
			public const int rv_account_direct_team_people_list = 2131362873;
			
			public const int rv_account_feedback_list_one = 2131362874;
			
			public const int rv_account_feedback_list_pending = 2131362875;
			
			public const int rv_account_feedback_list_two = 2131362876;
			
			public const int rv_account_header_tab_container_sticky_tab = 2131362877;
			
			public const int rv_account_settings_language_list = 2131362878;
			
			public const int rv_account_settings_notification_my_account_list = 2131362879;
			
			public const int rv_account_settings_notification_my_assignment_team_list = 2131362880;
			
			public const int rv_account_settings_notification_my_direct_team_list = 2131362881;
			
			public const int rv_activity_objective_attach_feedback_list_feedback = 2131362882;
			
			public const int rv_assignment_team_list_of_people = 2131362883;
			
			public const int rv_assignment_team_list_of_project_finished_list = 2131362884;
			
			public const int rv_assignment_team_list_of_project_on_going_list = 2131362885;
			
			public const int rv_component_edittext_with_suggestion = 2131362886;
			
			public const int rv_content_link_list_one = 2131362887;
			
			public const int rv_content_link_list_two = 2131362888;
			
			public const int rv_development_add_value_options = 2131362889;
			
			public const int rv_faq_results = 2131362890;
			
			public const int rv_feedback_attach_objective_assignments_title = 2131362891;
			
			public const int rv_feedback_attach_objective_development = 2131362892;
			
			public const int rv_feedback_detail_objectives = 2131362893;
			
			public const int rv_feedback_detail_objectives_expandable = 2131362894;
			
			public const int rv_feedback_request_made_to = 2131362895;
			
			public const int rv_home_page_latest_news = 2131362896;
			
			public const int rv_home_page_news = 2131362897;
			
			public const int rv_learning_my_playlist = 2131362898;
			
			public const int rv_learning_playlist_detail_list = 2131362899;
			
			public const int rv_learning_recommendations = 2131362900;
			
			public const int rv_learning_top_recommendations = 2131362901;
			
			public const int rv_month_year_picker_dialog_list = 2131362902;
			
			public const int rv_notification = 2131362903;
			
			public const int rv_objective_detail_comment = 2131362904;
			
			public const int rv_objective_detail_content = 2131362905;
			
			public const int rv_objective_detail_feedback = 2131362906;
			
			public const int rv_project_detail_assessment_declined = 2131362907;
			
			public const int rv_project_detail_assessment_received = 2131362908;
			
			public const int rv_project_detail_objective_deleted = 2131362909;
			
			public const int rv_project_detail_objective_done = 2131362910;
			
			public const int rv_project_detail_objective_pending_objective = 2131362911;
			
			public const int rv_project_detail_objective_todo = 2131362912;
			
			public const int rv_recommend_list_one = 2131362913;
			
			public const int rv_recommend_list_two = 2131362914;
			
			public const int rv_results = 2131362915;
			
			public const int rv_row_account_development_assessment_date = 2131362916;
			
			public const int rv_row_account_development_assessment_options = 2131362917;
			
			public const int rv_row_feedback_attach_objective_project_objectives = 2131362918;
			
			public const int rv_row_search_filter = 2131362919;
			
			public const int rv_row_target_job_category_list = 2131362920;
			
			public const int rv_saved_document_learnings = 2131362921;
			
			public const int rv_saved_document_news = 2131362922;
			
			public const int rv_saved_document_recommend_by_manager = 2131362923;
			
			public const int rv_search_filters_list = 2131362924;
			
			public const int rv_search_results = 2131362927;
			
			public const int rv_search_result = 2131362925;
			
			public const int rv_search_result_categories = 2131362926;
			
			public const int rv_search_suggestion = 2131362928;
			
			public const int rv_silent_notification = 2131362929;
			
			public const int rv_target_role_families = 2131362930;
			
			public const int rv_target_role_update_objectives_list = 2131362931;
			
			public const int savedTitle = 2131362935;
			
			public const int save_image_matrix = 2131362932;
			
			public const int save_non_transition_alpha = 2131362933;
			
			public const int save_scale_type = 2131362934;
			
			public const int screen = 2131362936;
			
			public const int scroll = 2131362937;
			
			public const int scrollable = 2131362942;
			
			public const int scrollIndicatorDown = 2131362938;
			
			public const int scrollIndicatorUp = 2131362939;
			
			public const int scrollView = 2131362940;
			
			public const int scrollView3 = 2131362941;
			
			public const int scrollview1 = 2131362943;
			
			public const int scrollview_content_link = 2131362944;
			
			public const int scrollview_objective_detail = 2131362945;
			
			public const int searchedJobs = 2131362958;
			
			public const int searchIcon = 2131362946;
			
			public const int search_badge = 2131362947;
			
			public const int search_bar = 2131362948;
			
			public const int search_button = 2131362949;
			
			public const int search_close_btn = 2131362950;
			
			public const int search_detail_main_container = 2131362951;
			
			public const int search_edit_frame = 2131362952;
			
			public const int search_go_btn = 2131362953;
			
			public const int search_mag_icon = 2131362954;
			
			public const int search_plate = 2131362955;
			
			public const int search_src_text = 2131362956;
			
			public const int search_voice_btn = 2131362957;
			
			public const int select_dialog_listview = 2131362959;
			
			public const int selected = 2131362960;
			
			public const int selectedCountry = 2131362961;
			
			public const int separator_accepted = 2131362962;
			
			public const int separator_archived = 2131362963;
			
			public const int separator_declined = 2131362964;
			
			public const int separator_deleted = 2131362965;
			
			public const int separator_done = 2131362966;
			
			public const int separator_expired = 2131362967;
			
			public const int separator_todo = 2131362968;
			
			public const int separator_waiting_for_response = 2131362969;
			
			public const int shape_job_color = 2131362970;
			
			public const int SHIFT = 2131361796;
			
			public const int shortcut = 2131362971;
			
			public const int showCustom = 2131362972;
			
			public const int showHome = 2131362973;
			
			public const int showTitle = 2131362974;
			
			public const int smallLabel = 2131362975;
			
			public const int snackbar_action = 2131362976;
			
			public const int snackbar_text = 2131362977;
			
			public const int snap = 2131362978;
			
			public const int snapMargins = 2131362979;
			
			public const int spacer = 2131362980;
			
			public const int spinner_add_development_objective_dialog_category = 2131362981;
			
			public const int spinner_add_development_objective_dialog_date = 2131362982;
			
			public const int spinner_dialog_add_assignment_end_date = 2131362983;
			
			public const int spinner_dialog_add_assignment_start_date = 2131362984;
			
			public const int spinner_give_feedback_project = 2131362985;
			
			public const int spinner_request_feedback_project = 2131362986;
			
			public const int split_action_bar = 2131362987;
			
			public const int spread = 2131362988;
			
			public const int spread_inside = 2131362989;
			
			public const int square = 2131362990;
			
			public const int src_atop = 2131362991;
			
			public const int src_in = 2131362992;
			
			public const int src_over = 2131362993;
			
			public const int standard = 2131362994;
			
			public const int start = 2131362995;
			
			public const int status_bar_latest_event_content = 2131362996;
			
			public const int stretch = 2131362997;
			
			public const int stroke = 2131362998;
			
			public const int submenuarrow = 2131362999;
			
			public const int submit_area = 2131363000;
			
			public const int sv_account_business_objective = 2131363001;
			
			public const int sv_account_development = 2131363002;
			
			public const int sv_account_feedback = 2131363003;
			
			public const int sv_assignment = 2131363004;
			
			public const int sv_learning = 2131363005;
			
			public const int sv_saved_document = 2131363006;
			
			public const int sv_target_role = 2131363007;
			
			public const int switch_dialog_add_playlist = 2131363008;
			
			public const int switch_value_notrated = 2131363009;
			
			public const int SYM = 2131361797;
			
			public const int tabLayout = 2131363010;
			
			public const int tabMode = 2131363011;
			
			public const int tag_transition_group = 2131363012;
			
			public const int tag_unhandled_key_event_manager = 2131363013;
			
			public const int tag_unhandled_key_listeners = 2131363014;
			
			public const int tagview_search_filters = 2131363015;
			
			public const int targetedJobText = 2131363016;
			
			public const int tb_objective_detail_back_toolbar = 2131363017;
			
			public const int termView = 2131363018;
			
			public const int test = 2131363019;
			
			public const int text = 2131363020;
			
			public const int text2 = 2131363021;
			
			public const int textinput_counter = 2131363026;
			
			public const int textinput_error = 2131363027;
			
			public const int textinput_helper_text = 2131363028;
			
			public const int textSpacerNoButtons = 2131363022;
			
			public const int textSpacerNoTitle = 2131363023;
			
			public const int textStart = 2131363024;
			
			public const int text_input_password_toggle = 2131363025;
			
			public const int til_add_comment = 2131363029;
			
			public const int til_component_basic_dialog_with_et = 2131363030;
			
			public const int til_dialog_decline_target_role = 2131363031;
			
			public const int til_dialog_give_feedback = 2131363032;
			
			public const int til_enter_keyword = 2131363033;
			
			public const int time = 2131363034;
			
			public const int title = 2131363035;
			
			public const int titleDividerNoCustom = 2131363036;
			
			public const int titleText = 2131363037;
			
			public const int titleTextView = 2131363038;
			
			public const int title_template = 2131363039;
			
			public const int token_background = 2131363040;
			
			public const int token_top_background = 2131363041;
			
			public const int toolbar_account = 2131363042;
			
			public const int toolbar_account_footer = 2131363043;
			
			public const int toolbar_feedbacks = 2131363044;
			
			public const int toolbar_feedbacks_footer = 2131363045;
			
			public const int toolbar_home = 2131363046;
			
			public const int toolbar_home_footer = 2131363047;
			
			public const int toolbar_notification = 2131363048;
			
			public const int toolbar_notification_footer = 2131363049;
			
			public const int toolbar_search = 2131363050;
			
			public const int toolbar_search_footer = 2131363051;
			
			public const int top = 2131363052;
			
			public const int topNewsRecyclerView = 2131363053;
			
			public const int topPanel = 2131363054;
			
			public const int touch_outside = 2131363055;
			
			public const int transition_current_scene = 2131363056;
			
			public const int transition_layout_save = 2131363057;
			
			public const int transition_position = 2131363058;
			
			public const int transition_scene_layoutid_cache = 2131363059;
			
			public const int transition_transform = 2131363060;
			
			public const int tv_account_development_checkin_accepted_title = 2131363061;
			
			public const int tv_account_development_checkin_declined_title = 2131363062;
			
			public const int tv_account_development_checkin_expired_title = 2131363063;
			
			public const int tv_account_development_checkin_waiting_for_response_title = 2131363064;
			
			public const int tv_account_development_header_number_of_pourcent = 2131363065;
			
			public const int tv_account_development_header_pourcent = 2131363066;
			
			public const int tv_account_development_objective_archived_title = 2131363067;
			
			public const int tv_account_development_objective_delete_title = 2131363068;
			
			public const int tv_account_development_objective_detail_feedback_request = 2131363069;
			
			public const int tv_account_development_objective_done_title = 2131363070;
			
			public const int tv_account_development_objective_due_date = 2131363071;
			
			public const int tv_account_development_objective_row_description = 2131363072;
			
			public const int tv_account_development_objective_row_document = 2131363073;
			
			public const int tv_account_development_objective_row_done = 2131363074;
			
			public const int tv_account_development_objective_row_feedback = 2131363075;
			
			public const int tv_account_development_objective_row_title = 2131363076;
			
			public const int tv_account_development_objective_see_more_label = 2131363077;
			
			public const int tv_account_development_objective_todo_title = 2131363078;
			
			public const int tv_account_direct_team_description = 2131363079;
			
			public const int tv_account_feedback_list_notif_number = 2131363080;
			
			public const int tv_account_feedback_list_one_header_title = 2131363081;
			
			public const int tv_account_feedback_list_pending_see_more_label = 2131363082;
			
			public const int tv_account_feedback_list_revive = 2131363083;
			
			public const int tv_account_feedback_list_waiting_approval = 2131363084;
			
			public const int tv_account_feedback_received_date = 2131363085;
			
			public const int tv_account_feedback_received_feedback_content = 2131363086;
			
			public const int tv_account_feedback_received_sender_name = 2131363087;
			
			public const int tv_account_feedback_received_sender_role = 2131363088;
			
			public const int tv_account_header_title = 2131363089;
			
			public const int tv_account_settings_home_language_copyright = 2131363090;
			
			public const int tv_account_settings_home_language_title = 2131363091;
			
			public const int tv_account_settings_home_language_value = 2131363092;
			
			public const int tv_account_settings_home_language_version = 2131363093;
			
			public const int tv_account_settings_home_logout_label = 2131363094;
			
			public const int tv_account_settings_home_notifications_title = 2131363096;
			
			public const int tv_account_settings_home_notification_value = 2131363095;
			
			public const int tv_account_settings_home_title = 2131363097;
			
			public const int tv_account_settings_language_current_language = 2131363098;
			
			public const int tv_account_settings_language_current_language_value = 2131363099;
			
			public const int tv_account_settings_language_settings_label = 2131363100;
			
			public const int tv_account_settings_language_title = 2131363101;
			
			public const int tv_account_settings_notification_my_account_label = 2131363102;
			
			public const int tv_account_settings_notification_my_assignment_team_title = 2131363103;
			
			public const int tv_account_settings_notification_my_direct_team_title = 2131363104;
			
			public const int tv_account_settings_notification_settings_label = 2131363105;
			
			public const int tv_account_settings_notification_title = 2131363106;
			
			public const int tv_account_settings_silent_custom_notification_checkbox_label = 2131363107;
			
			public const int tv_account_settings_silent_custom_notification_checkbox_remove = 2131363108;
			
			public const int tv_account_settings_silent_custom_notification_custom_interval_end_date = 2131363109;
			
			public const int tv_account_settings_silent_custom_notification_custom_interval_start_date = 2131363110;
			
			public const int tv_account_settings_silent_notification = 2131363111;
			
			public const int tv_account_settings_silent_notification_add_custom = 2131363112;
			
			public const int tv_account_topbar_assignment_team = 2131363113;
			
			public const int tv_account_topbar_direct_team = 2131363114;
			
			public const int tv_account_topbar_my_account = 2131363115;
			
			public const int tv_activity_objective_attach_feedback_confirm_label = 2131363116;
			
			public const int tv_activity_objective_attach_feedback_title = 2131363117;
			
			public const int tv_add_dev_objective_due_date = 2131363118;
			
			public const int tv_add_development_objective_dialog_category_label = 2131363119;
			
			public const int tv_add_development_objective_dialog_date_label = 2131363120;
			
			public const int tv_add_development_objective_dialog_name_label = 2131363121;
			
			public const int tv_add_development_objective_dialog_objective_description_label = 2131363122;
			
			public const int tv_add_development_objective_dialog_title = 2131363123;
			
			public const int tv_add_link_content_label = 2131363124;
			
			public const int tv_add_link_description = 2131363125;
			
			public const int tv_add_link_image_label = 2131363126;
			
			public const int tv_add_link_title = 2131363127;
			
			public const int tv_add_link_title_label = 2131363128;
			
			public const int tv_add_link_url_label = 2131363129;
			
			public const int tv_answer = 2131363130;
			
			public const int tv_assignment_finished_header_title = 2131363131;
			
			public const int tv_assignment_header_end_date = 2131363132;
			
			public const int tv_assignment_header_end_date_label = 2131363133;
			
			public const int tv_assignment_header_prev_page_name = 2131363134;
			
			public const int tv_assignment_header_project_bigramme = 2131363135;
			
			public const int tv_assignment_header_project_code = 2131363136;
			
			public const int tv_assignment_header_project_code_label = 2131363137;
			
			public const int tv_assignment_header_start_date = 2131363138;
			
			public const int tv_assignment_header_start_date_label = 2131363139;
			
			public const int tv_assignment_header_sub_title = 2131363140;
			
			public const int tv_assignment_header_tab_1 = 2131363141;
			
			public const int tv_assignment_header_tab_2 = 2131363142;
			
			public const int tv_assignment_header_title = 2131363143;
			
			public const int tv_assignment_ongoing_header_title = 2131363144;
			
			public const int tv_assignment_project_bigramme = 2131363145;
			
			public const int tv_assignment_row_number_of_assessments = 2131363146;
			
			public const int tv_assignment_row_number_of_objective = 2131363147;
			
			public const int tv_assignment_row_project_code = 2131363148;
			
			public const int tv_assignment_row_project_manager = 2131363149;
			
			public const int tv_assignment_row_project_name = 2131363150;
			
			public const int tv_assignment_team_list_of_people_bigramme = 2131363151;
			
			public const int tv_assignment_team_list_of_people_header_title = 2131363152;
			
			public const int tv_assignment_team_list_of_people_no_people_description = 2131363153;
			
			public const int tv_assignment_team_list_of_people_no_people_title = 2131363154;
			
			public const int tv_assignment_team_list_of_people_project_code = 2131363155;
			
			public const int tv_assignment_team_list_of_people_project_name = 2131363156;
			
			public const int tv_assignment_team_list_of_project_finished_label = 2131363157;
			
			public const int tv_assignment_team_list_of_project_no_project_description = 2131363158;
			
			public const int tv_assignment_team_list_of_project_no_project_title = 2131363159;
			
			public const int tv_assignment_team_list_of_project_on_going_label = 2131363160;
			
			public const int tv_checkin_dialog_career_manager = 2131363161;
			
			public const int tv_checkin_dialog_career_manager_job = 2131363162;
			
			public const int tv_checkin_dialog_career_manager_name = 2131363163;
			
			public const int tv_checkin_dialog_detail_label = 2131363164;
			
			public const int tv_checkin_dialog_title = 2131363165;
			
			public const int tv_component_basic_dialog_with_et_nb_characters_remaining = 2131363166;
			
			public const int tv_component_basic_dialog_with_et_title = 2131363167;
			
			public const int tv_component_edittext_with_suggestion_bigramme = 2131363168;
			
			public const int tv_component_edittext_with_suggestion_final_text = 2131363169;
			
			public const int tv_component_edittext_with_suggestion_label = 2131363170;
			
			public const int tv_component_skil_new = 2131363171;
			
			public const int tv_component_skil_old_skill_name = 2131363172;
			
			public const int tv_component_skil_personalized_text = 2131363173;
			
			public const int tv_component_skil_skill_name = 2131363174;
			
			public const int tv_component_suggestion_project_bigramme = 2131363175;
			
			public const int tv_component_suggestion_project_code = 2131363176;
			
			public const int tv_component_suggestion_project_name = 2131363177;
			
			public const int tv_component_suggestion_user_email = 2131363178;
			
			public const int tv_component_suggestion_user_name = 2131363179;
			
			public const int tv_component_top_header_back_title = 2131363180;
			
			public const int tv_component_top_header_title = 2131363181;
			
			public const int tv_content_detail_type = 2131363182;
			
			public const int tv_content_link_confirm_text = 2131363183;
			
			public const int tv_content_link_header_list_one = 2131363184;
			
			public const int tv_content_link_header_list_two = 2131363185;
			
			public const int tv_content_link_info = 2131363186;
			
			public const int tv_content_link_prev_page = 2131363187;
			
			public const int tv_content_link_title = 2131363188;
			
			public const int tv_corp_label = 2131363189;
			
			public const int tv_current_target_role = 2131363190;
			
			public const int tv_current_target_role_label = 2131363191;
			
			public const int tv_custom_silent_notification_date_from = 2131363192;
			
			public const int tv_custom_silent_notification_end_date = 2131363193;
			
			public const int tv_custom_silent_notification_from_label = 2131363194;
			
			public const int tv_custom_silent_notification_hour_from = 2131363195;
			
			public const int tv_custom_silent_notification_hour_to = 2131363196;
			
			public const int tv_custom_silent_notification_page_title = 2131363197;
			
			public const int tv_custom_silent_notification_title_label = 2131363198;
			
			public const int tv_custom_silent_notification_to_label = 2131363199;
			
			public const int tv_decline_feedback_dialog_description_label = 2131363200;
			
			public const int tv_decline_feedback_dialog_receiver = 2131363201;
			
			public const int tv_decline_feedback_dialog_receiver_job = 2131363202;
			
			public const int tv_decline_feedback_dialog_receiver_name = 2131363203;
			
			public const int tv_decline_feedback_dialog_title = 2131363204;
			
			public const int tv_development_add_value_comment_label = 2131363205;
			
			public const int tv_development_add_value_options_label = 2131363206;
			
			public const int tv_development_add_value_switch_label = 2131363207;
			
			public const int tv_development_add_value_title = 2131363208;
			
			public const int tv_development_add_value_value_exceptionnal = 2131363209;
			
			public const int tv_development_add_value_value_good = 2131363210;
			
			public const int tv_development_add_value_value_label = 2131363211;
			
			public const int tv_development_add_value_value_needs_attention = 2131363212;
			
			public const int tv_development_assessment_description = 2131363213;
			
			public const int tv_development_objective_detail_done_date = 2131363214;
			
			public const int tv_development_objective_detail_done_date_label = 2131363215;
			
			public const int tv_development_objective_detail_due_date = 2131363216;
			
			public const int tv_development_objective_detail_due_date_label = 2131363217;
			
			public const int tv_dialog_add_assignment_current_role_label = 2131363218;
			
			public const int tv_dialog_add_assignment_end_date = 2131363219;
			
			public const int tv_dialog_add_assignment_end_date_label = 2131363220;
			
			public const int tv_dialog_add_assignment_start_date = 2131363221;
			
			public const int tv_dialog_add_assignment_start_date_label = 2131363222;
			
			public const int tv_dialog_add_assignment_title = 2131363223;
			
			public const int tv_dialog_add_playlist_description_label = 2131363224;
			
			public const int tv_dialog_add_playlist_switch_descriptipn = 2131363225;
			
			public const int tv_dialog_add_playlist_switch_title = 2131363226;
			
			public const int tv_dialog_add_playlist_title = 2131363227;
			
			public const int tv_dialog_add_playlist_title_label = 2131363228;
			
			public const int tv_dialog_confirm_done_objective_are_you_sure_title = 2131363229;
			
			public const int tv_dialog_confirm_done_objective_description = 2131363230;
			
			public const int tv_dialog_confirm_done_objective_title = 2131363231;
			
			public const int tv_dialog_confirm_done_objective_title_of_objective = 2131363232;
			
			public const int tv_dialog_confirm_update_target_role_label = 2131363233;
			
			public const int tv_dialog_confirm_update_target_role_new_role = 2131363234;
			
			public const int tv_dialog_confirm_update_target_role_objective_description = 2131363235;
			
			public const int tv_dialog_confirm_update_target_role_objective_title = 2131363236;
			
			public const int tv_dialog_confirm_update_target_role_old_role = 2131363237;
			
			public const int tv_dialog_decline_target_role_title = 2131363238;
			
			public const int tv_dialog_edit_assignment_old_project_bigramme = 2131363239;
			
			public const int tv_dialog_edit_assignment_old_project_code = 2131363240;
			
			public const int tv_dialog_edit_assignment_old_project_name = 2131363241;
			
			public const int tv_dialog_edit_assignment_title = 2131363242;
			
			public const int tv_dialog_edit_assignment_warning_message = 2131363243;
			
			public const int tv_dialog_give_feedback_title = 2131363244;
			
			public const int tv_dialog_more_menu_button_one = 2131363245;
			
			public const int tv_dialog_more_menu_button_two = 2131363246;
			
			public const int tv_dialog_more_menu_cancel = 2131363247;
			
			public const int tv_dialog_more_menu_option_three = 2131363248;
			
			public const int tv_dialog_settings_custom_end_date = 2131363249;
			
			public const int tv_dialog_settings_custom_end_date_label = 2131363250;
			
			public const int tv_dialog_settings_custom_end_date_time = 2131363251;
			
			public const int tv_dialog_settings_custom_end_date_time_label = 2131363252;
			
			public const int tv_dialog_settings_custom_start_date = 2131363253;
			
			public const int tv_dialog_settings_custom_start_date_label = 2131363254;
			
			public const int tv_dialog_settings_custom_start_date_time = 2131363255;
			
			public const int tv_dialog_settings_custom_start_date_time_label = 2131363256;
			
			public const int tv_dialog_settings_custom_title = 2131363257;
			
			public const int tv_dialog_settings_custom_to = 2131363258;
			
			public const int tv_dialog_settings_custom_until = 2131363259;
			
			public const int tv_dialog_update_version_message = 2131363260;
			
			public const int tv_dialog_update_version_title = 2131363261;
			
			public const int tv_dialog_use_fingerprint_accept = 2131363262;
			
			public const int tv_dialog_use_fingerprint_later = 2131363263;
			
			public const int tv_dialog_use_fingerprint_message = 2131363264;
			
			public const int tv_dialog_use_fingerprint_title = 2131363265;
			
			public const int tv_direct_team_home_account_accept_text = 2131363266;
			
			public const int tv_direct_team_home_account_check_in_date = 2131363267;
			
			public const int tv_direct_team_home_account_check_in_description = 2131363268;
			
			public const int tv_direct_team_home_account_check_in_title = 2131363269;
			
			public const int tv_direct_team_home_account_decline_text = 2131363270;
			
			public const int tv_direct_team_home_account_fullname = 2131363271;
			
			public const int tv_direct_team_home_account_office_place = 2131363272;
			
			public const int tv_direct_team_home_account_role = 2131363273;
			
			public const int tv_direct_team_home_account_target_job_accept_text = 2131363274;
			
			public const int tv_direct_team_home_account_target_job_date = 2131363275;
			
			public const int tv_direct_team_home_account_target_job_decline_text = 2131363276;
			
			public const int tv_direct_team_home_account_target_job_description = 2131363277;
			
			public const int tv_direct_team_home_account_target_job_title = 2131363278;
			
			public const int tv_direct_team_home_account_title = 2131363279;
			
			public const int tv_direct_team_home_account_waiting_for_response = 2131363280;
			
			public const int tv_empty_assignments_add_assignment_text = 2131363281;
			
			public const int tv_empty_assignments_description = 2131363282;
			
			public const int tv_empty_assignments_title = 2131363283;
			
			public const int tv_error_corp = 2131363284;
			
			public const int tv_error_token = 2131363285;
			
			public const int tv_faq_desc = 2131363286;
			
			public const int tv_faq_result_page_name = 2131363287;
			
			public const int tv_faq_title = 2131363288;
			
			public const int tv_feedback_attach_objective_assigments_title = 2131363289;
			
			public const int tv_feedback_attach_objective_confirm_text = 2131363290;
			
			public const int tv_feedback_attach_objective_development = 2131363291;
			
			public const int tv_feedback_attach_objective_title = 2131363292;
			
			public const int tv_feedback_detail_header_title = 2131363293;
			
			public const int tv_feedback_detail_my_content_date = 2131363294;
			
			public const int tv_feedback_detail_my_content_declined = 2131363295;
			
			public const int tv_feedback_detail_my_content_description = 2131363296;
			
			public const int tv_feedback_detail_my_content_title = 2131363297;
			
			public const int tv_feedback_detail_my_content_user = 2131363298;
			
			public const int tv_feedback_detail_my_content_waiting = 2131363299;
			
			public const int tv_feedback_detail_objectives_attach = 2131363300;
			
			public const int tv_feedback_detail_objectives_expandable_label = 2131363301;
			
			public const int tv_feedback_detail_objectives_expandable_nb_objectives = 2131363302;
			
			public const int tv_feedback_detail_objectives_nb_objectives = 2131363303;
			
			public const int tv_feedback_detail_objectives_no_objectives_attach_text = 2131363304;
			
			public const int tv_feedback_detail_objectives_no_objectives_description = 2131363305;
			
			public const int tv_feedback_detail_objectives_no_objectives_title = 2131363306;
			
			public const int tv_feedback_detail_other_content_date = 2131363307;
			
			public const int tv_feedback_detail_other_content_declined = 2131363308;
			
			public const int tv_feedback_detail_other_content_description = 2131363309;
			
			public const int tv_feedback_detail_other_content_user_name = 2131363310;
			
			public const int tv_feedback_detail_other_content_user_role = 2131363311;
			
			public const int tv_feedback_disclaimer = 2131363312;
			
			public const int tv_feedback_give_project_name = 2131363313;
			
			public const int tv_feedback_objective_row_description = 2131363314;
			
			public const int tv_feedback_objective_row_personalized = 2131363315;
			
			public const int tv_feedback_objective_row_title = 2131363316;
			
			public const int tv_feedback_objective_row_type = 2131363317;
			
			public const int tv_feedback_project_objective_bigramme = 2131363318;
			
			public const int tv_feedback_project_objective_row_description = 2131363319;
			
			public const int tv_feedback_project_objective_row_project_name = 2131363320;
			
			public const int tv_feedback_project_objective_row_title = 2131363321;
			
			public const int tv_feedback_request_give = 2131363322;
			
			public const int tv_feedback_request_made_to_add_people = 2131363323;
			
			public const int tv_feedback_request_made_to_label = 2131363324;
			
			public const int tv_feedback_request_made_to_last_request_date = 2131363325;
			
			public const int tv_feedback_request_request = 2131363326;
			
			public const int tv_feedback_request_title = 2131363327;
			
			public const int tv_general_notification_detail_content = 2131363328;
			
			public const int tv_general_notification_detail_date = 2131363329;
			
			public const int tv_general_notification_detail_title = 2131363330;
			
			public const int tv_give_feeback_disclamer = 2131363331;
			
			public const int tv_give_feeback_disclamer_button_text = 2131363332;
			
			public const int tv_give_feedback_content_hint = 2131363333;
			
			public const int tv_give_feedback_project_bigramme = 2131363334;
			
			public const int tv_give_feedback_project_hint = 2131363335;
			
			public const int tv_home_page_latest_news_title = 2131363336;
			
			public const int tv_home_page_message_rh_content = 2131363337;
			
			public const int tv_home_page_message_rh_title = 2131363338;
			
			public const int tv_home_page_title = 2131363339;
			
			public const int tv_learning_playlist_detail_add_link_text = 2131363340;
			
			public const int tv_learning_playlist_detail_attach_text = 2131363341;
			
			public const int tv_learning_playlist_detail_back_text = 2131363342;
			
			public const int tv_learning_playlist_detail_content = 2131363343;
			
			public const int tv_learning_playlist_detail_date_creation = 2131363344;
			
			public const int tv_learning_playlist_detail_date_creation_label = 2131363345;
			
			public const int tv_learning_playlist_detail_date_saved = 2131363346;
			
			public const int tv_learning_playlist_detail_date_saved_label = 2131363347;
			
			public const int tv_learning_playlist_detail_learnings_text = 2131363348;
			
			public const int tv_learning_playlist_detail_nb_learnings = 2131363349;
			
			public const int tv_learning_playlist_followers_private = 2131363350;
			
			public const int tv_learning_playlist_official = 2131363351;
			
			public const int tv_learning_playlist_page_title = 2131363352;
			
			public const int tv_learning_playlist_rate_label = 2131363353;
			
			public const int tv_learning_playlist_shared_by_name = 2131363354;
			
			public const int tv_link = 2131363355;
			
			public const int tv_lost_connection_description = 2131363356;
			
			public const int tv_lost_connection_title = 2131363357;
			
			public const int tv_maintenance_description = 2131363358;
			
			public const int tv_maintenance_title = 2131363359;
			
			public const int tv_month_year_picker_month = 2131363360;
			
			public const int tv_month_year_picker_year = 2131363361;
			
			public const int tv_my_account_edit_my_settings = 2131363362;
			
			public const int tv_my_account_menu_assignment_title = 2131363363;
			
			public const int tv_my_account_menu_business_objective_title = 2131363364;
			
			public const int tv_my_account_menu_development_goals_description = 2131363365;
			
			public const int tv_my_account_menu_development_pourcent = 2131363366;
			
			public const int tv_my_account_menu_development_title = 2131363367;
			
			public const int tv_my_account_menu_feedback_request_awaiting = 2131363368;
			
			public const int tv_my_account_menu_feedback_title = 2131363369;
			
			public const int tv_my_account_menu_learning_title = 2131363370;
			
			public const int tv_my_account_menu_saved_title = 2131363371;
			
			public const int tv_my_account_my_career_manager_check_in_cancel = 2131363372;
			
			public const int tv_my_account_my_career_manager_check_in_requested = 2131363373;
			
			public const int tv_my_account_my_career_manager_name = 2131363374;
			
			public const int tv_my_account_my_career_manager_role = 2131363375;
			
			public const int tv_my_account_my_career_manager_title = 2131363376;
			
			public const int tv_my_account_my_localisation = 2131363377;
			
			public const int tv_my_account_my_name = 2131363378;
			
			public const int tv_my_account_my_role = 2131363379;
			
			public const int tv_my_account_no_target_role = 2131363380;
			
			public const int tv_my_account_old_target_role_title = 2131363381;
			
			public const int tv_my_account_targeted_job_title = 2131363382;
			
			public const int tv_news_detail_attach_text = 2131363383;
			
			public const int tv_news_detail_author = 2131363384;
			
			public const int tv_news_detail_content = 2131363385;
			
			public const int tv_news_detail_created_date = 2131363386;
			
			public const int tv_news_detail_created_date_label = 2131363387;
			
			public const int tv_news_detail_read_more_button_text = 2131363388;
			
			public const int tv_news_detail_saved_date = 2131363389;
			
			public const int tv_news_detail_saved_date_label = 2131363390;
			
			public const int tv_news_detail_title = 2131363391;
			
			public const int tv_notification_detail_declined = 2131363398;
			
			public const int tv_notification_detail_demand_date = 2131363399;
			
			public const int tv_notification_detail_demand_description = 2131363400;
			
			public const int tv_notification_detail_demand_title = 2131363401;
			
			public const int tv_notification_detail_response_content = 2131363402;
			
			public const int tv_notification_detail_response_date = 2131363403;
			
			public const int tv_notification_detail_response_name = 2131363404;
			
			public const int tv_notification_detail_response_role = 2131363405;
			
			public const int tv_notification_filter_number = 2131363406;
			
			public const int tv_notification_filter_text = 2131363407;
			
			public const int tv_notification_read_all = 2131363408;
			
			public const int tv_notification_row_content = 2131363409;
			
			public const int tv_notification_row_date = 2131363410;
			
			public const int tv_notification_title = 2131363411;
			
			public const int tv_no_notifications_description = 2131363392;
			
			public const int tv_no_notifications_title = 2131363393;
			
			public const int tv_no_result_button = 2131363394;
			
			public const int tv_no_result_description = 2131363395;
			
			public const int tv_no_result_title = 2131363396;
			
			public const int tv_no_target_role_label = 2131363397;
			
			public const int tv_objective_detail_comment_status = 2131363412;
			
			public const int tv_objective_detail_done_text = 2131363413;
			
			public const int tv_objective_detail_feedback_attach = 2131363414;
			
			public const int tv_objective_detail_number_of_comment = 2131363415;
			
			public const int tv_objective_detail_number_of_feedback = 2131363416;
			
			public const int tv_objective_detail_number_of_learning = 2131363417;
			
			public const int tv_objective_detail_objective_creation = 2131363418;
			
			public const int tv_objective_detail_objective_description = 2131363419;
			
			public const int tv_objective_detail_objective_modified = 2131363420;
			
			public const int tv_objective_detail_objective_name = 2131363421;
			
			public const int tv_objective_detail_page_title = 2131363422;
			
			public const int tv_profil_assignments_back_title = 2131363423;
			
			public const int tv_profil_assignments_header_title = 2131363424;
			
			public const int tv_project_detail_assessment_assignment_manager_label = 2131363425;
			
			public const int tv_project_detail_assessment_assignment_manager_role = 2131363426;
			
			public const int tv_project_detail_assessment_button_request_assessment = 2131363427;
			
			public const int tv_project_detail_assessment_button_title_sticky = 2131363428;
			
			public const int tv_project_detail_assessment_declined_title = 2131363429;
			
			public const int tv_project_detail_assessment_received_title = 2131363430;
			
			public const int tv_project_detail_assessment_waiting_description = 2131363431;
			
			public const int tv_project_detail_assessment_waiting_sent_to = 2131363432;
			
			public const int tv_project_detail_objective_add_objective_text = 2131363433;
			
			public const int tv_project_detail_objective_button_title_sticky = 2131363434;
			
			public const int tv_project_detail_objective_deleted_title = 2131363435;
			
			public const int tv_project_detail_objective_done_title = 2131363436;
			
			public const int tv_project_detail_objective_no_goals_description = 2131363437;
			
			public const int tv_project_detail_objective_no_goals_title = 2131363438;
			
			public const int tv_project_detail_objective_see_more_text = 2131363439;
			
			public const int tv_project_detail_objective_todo_title = 2131363440;
			
			public const int tv_project_name = 2131363441;
			
			public const int tv_question = 2131363442;
			
			public const int tv_recommend_confirm_text = 2131363443;
			
			public const int tv_recommend_header_list_one = 2131363444;
			
			public const int tv_recommend_header_list_two = 2131363445;
			
			public const int tv_recommend_prev_page = 2131363446;
			
			public const int tv_recommend_title = 2131363447;
			
			public const int tv_request_assessment_dialog_assignment_manager = 2131363448;
			
			public const int tv_request_assessment_dialog_assignment_manager_job = 2131363449;
			
			public const int tv_request_assessment_dialog_assignment_manager_name = 2131363450;
			
			public const int tv_request_assessment_dialog_description_label = 2131363451;
			
			public const int tv_request_assessment_dialog_title = 2131363452;
			
			public const int tv_request_feeback_disclamer = 2131363453;
			
			public const int tv_request_feeback_disclamer_button_text = 2131363454;
			
			public const int tv_request_feedback_content_hint = 2131363455;
			
			public const int tv_request_feedback_project_bigramme = 2131363456;
			
			public const int tv_request_feedback_project_hint = 2131363457;
			
			public const int tv_results_count = 2131363458;
			
			public const int tv_row_account_development_assessment_content = 2131363459;
			
			public const int tv_row_account_development_assessment_date = 2131363460;
			
			public const int tv_row_account_development_assessment_evaluated_by = 2131363461;
			
			public const int tv_row_account_development_assessment_option = 2131363462;
			
			public const int tv_row_account_development_assessment_status = 2131363463;
			
			public const int tv_row_account_development_assessment_title = 2131363464;
			
			public const int tv_row_account_development_objective_detail_feedback_date = 2131363465;
			
			public const int tv_row_account_development_objective_detail_feedback_description = 2131363466;
			
			public const int tv_row_account_development_objective_detail_feedback_name = 2131363467;
			
			public const int tv_row_account_development_objective_detail_feedback_role = 2131363468;
			
			public const int tv_row_account_development_objective_detail_learning_date = 2131363469;
			
			public const int tv_row_account_development_objective_detail_learning_description = 2131363470;
			
			public const int tv_row_account_development_objective_detail_learning_name = 2131363471;
			
			public const int tv_row_account_development_value_text = 2131363472;
			
			public const int tv_row_account_settings_language_choose_label = 2131363473;
			
			public const int tv_row_account_settings_language_language_label = 2131363474;
			
			public const int tv_row_account_settings_notification_description = 2131363475;
			
			public const int tv_row_account_settings_notification_email = 2131363476;
			
			public const int tv_row_account_settings_notification_push = 2131363477;
			
			public const int tv_row_account_settings_notification_title = 2131363478;
			
			public const int tv_row_add_value_options_content = 2131363479;
			
			public const int tv_row_add_value_options_title = 2131363480;
			
			public const int tv_row_assignments_objective_details_feedback_date = 2131363491;
			
			public const int tv_row_assignments_objective_details_feedback_description = 2131363492;
			
			public const int tv_row_assignments_objective_details_feedback_name = 2131363493;
			
			public const int tv_row_assignments_objective_details_feedback_role = 2131363494;
			
			public const int tv_row_assignment_assessment_content = 2131363481;
			
			public const int tv_row_assignment_assessment_date = 2131363482;
			
			public const int tv_row_assignment_assessment_requested_to_name = 2131363483;
			
			public const int tv_row_assignment_team_list_of_people_end_date = 2131363484;
			
			public const int tv_row_assignment_team_list_of_people_name = 2131363485;
			
			public const int tv_row_assignment_team_list_of_people_role = 2131363486;
			
			public const int tv_row_assignment_team_list_of_project_bigramme = 2131363487;
			
			public const int tv_row_assignment_team_list_of_project_name = 2131363488;
			
			public const int tv_row_assignment_team_list_of_project_number_of_member = 2131363489;
			
			public const int tv_row_assignment_team_list_of_project_project_code = 2131363490;
			
			public const int tv_row_direct_team_people_grade = 2131363495;
			
			public const int tv_row_direct_team_people_name = 2131363496;
			
			public const int tv_row_direct_team_people_number_of_pourcent = 2131363497;
			
			public const int tv_row_direct_team_people_pourcent = 2131363498;
			
			public const int tv_row_direct_team_people_role = 2131363499;
			
			public const int tv_row_feedback_action = 2131363500;
			
			public const int tv_row_feedback_attach_objective_project_project_name = 2131363501;
			
			public const int tv_row_feedback_attach_objective_project_title = 2131363502;
			
			public const int tv_row_feedback_nb_objectives = 2131363503;
			
			public const int tv_row_feedback_project_name = 2131363504;
			
			public const int tv_row_feedback_request_made_to_selected_user_name = 2131363505;
			
			public const int tv_row_home_page_latest_news_date = 2131363506;
			
			public const int tv_row_home_page_latest_news_summary = 2131363507;
			
			public const int tv_row_home_page_latest_news_title = 2131363508;
			
			public const int tv_row_home_page_news_date = 2131363509;
			
			public const int tv_row_home_page_news_summary = 2131363510;
			
			public const int tv_row_home_page_news_title = 2131363511;
			
			public const int tv_row_learning_playlist_date = 2131363512;
			
			public const int tv_row_learning_playlist_title = 2131363513;
			
			public const int tv_row_learning_recommendations_top_date = 2131363514;
			
			public const int tv_row_learning_recommendations_top_nb_learnings = 2131363515;
			
			public const int tv_row_learning_recommendations_top_rating = 2131363516;
			
			public const int tv_row_learning_recommendations_top_summary = 2131363517;
			
			public const int tv_row_learning_recommendations_top_title = 2131363518;
			
			public const int tv_row_objective_comment_author_name = 2131363519;
			
			public const int tv_row_objective_comment_content = 2131363520;
			
			public const int tv_row_objective_comment_date = 2131363521;
			
			public const int tv_row_objective_comment_status_text = 2131363522;
			
			public const int tv_row_recommend_grade = 2131363523;
			
			public const int tv_row_recommend_name = 2131363524;
			
			public const int tv_row_saved_document_date = 2131363525;
			
			public const int tv_row_saved_document_nb_learnings = 2131363526;
			
			public const int tv_row_saved_document_rating = 2131363527;
			
			public const int tv_row_saved_document_summary = 2131363528;
			
			public const int tv_row_saved_document_title = 2131363529;
			
			public const int tv_row_search_category_name = 2131363530;
			
			public const int tv_row_search_filter = 2131363531;
			
			public const int tv_row_search_filter_category = 2131363532;
			
			public const int tv_row_search_result_date = 2131363533;
			
			public const int tv_row_search_result_summary = 2131363534;
			
			public const int tv_row_search_result_title = 2131363535;
			
			public const int tv_row_search_result_type_name = 2131363536;
			
			public const int tv_row_search_suggestion = 2131363537;
			
			public const int tv_row_search_user_name = 2131363538;
			
			public const int tv_row_target_job_category_title = 2131363539;
			
			public const int tv_search_detail_attach_text = 2131363540;
			
			public const int tv_search_detail_author = 2131363541;
			
			public const int tv_search_detail_content = 2131363542;
			
			public const int tv_search_detail_date = 2131363543;
			
			public const int tv_search_detail_read_more_button_text = 2131363544;
			
			public const int tv_search_detail_title = 2131363545;
			
			public const int tv_search_detail_type = 2131363546;
			
			public const int tv_search_et_label = 2131363547;
			
			public const int tv_search_filter = 2131363548;
			
			public const int tv_search_filters_back_button_text = 2131363549;
			
			public const int tv_search_filters_clear = 2131363550;
			
			public const int tv_search_filters_title = 2131363551;
			
			public const int tv_search_history = 2131363552;
			
			public const int tv_search_no_result_message = 2131363553;
			
			public const int tv_search_no_result_message_title = 2131363554;
			
			public const int tv_search_sort = 2131363555;
			
			public const int tv_search_tab_component = 2131363556;
			
			public const int tv_search_title = 2131363557;
			
			public const int tv_silent_notification_notification_label = 2131363558;
			
			public const int tv_silent_notification_page_title = 2131363559;
			
			public const int tv_silent_notification_title_label = 2131363560;
			
			public const int tv_tab_1 = 2131363561;
			
			public const int tv_tab_jobs = 2131363562;
			
			public const int tv_tab_news = 2131363563;
			
			public const int tv_tag_item_contain = 2131363564;
			
			public const int tv_tag_item_delete = 2131363565;
			
			public const int tv_target_job_back_page_title = 2131363566;
			
			public const int tv_target_job_current_target_role = 2131363567;
			
			public const int tv_target_job_current_target_role_objectives = 2131363568;
			
			public const int tv_target_job_current_target_role_title = 2131363569;
			
			public const int tv_target_job_row_name_of_job = 2131363570;
			
			public const int tv_target_job_row_number_of_objective = 2131363571;
			
			public const int tv_target_job_title = 2131363572;
			
			public const int tv_target_job_update_description = 2131363573;
			
			public const int tv_target_job_update_family_name = 2131363574;
			
			public const int tv_target_job_update_name = 2131363575;
			
			public const int tv_target_job_update_objectives = 2131363576;
			
			public const int tv_target_job_update_row_objective_description = 2131363577;
			
			public const int tv_target_job_update_row_objective_name = 2131363578;
			
			public const int tv_target_job_waiting_target_role_name = 2131363579;
			
			public const int tv_target_job_waiting_target_role_objectives = 2131363580;
			
			public const int tv_title = 2131363581;
			
			public const int tv_toast = 2131363582;
			
			public const int tv_token_description = 2131363583;
			
			public const int tv_token_label = 2131363584;
			
			public const int tv_toolbar_notification_number = 2131363585;
			
			public const int tv_view_all = 2131363586;
			
			public const int tv_waiting_for_approval_component_last_reminder_date = 2131363587;
			
			public const int tv_waiting_for_approval_component_notif_number = 2131363588;
			
			public const int tv_waiting_for_approval_component_remind_button = 2131363589;
			
			public const int tv_waiting_for_approval_component_text = 2131363590;
			
			public const int tv_waiting_for_approval_objective = 2131363591;
			
			public const int txtVersionNo = 2131363592;
			
			public const int txt_faq_question = 2131363593;
			
			public const int txt_result = 2131363594;
			
			public const int uniform = 2131363595;
			
			public const int unlabeled = 2131363596;
			
			public const int up = 2131363597;
			
			public const int useLogo = 2131363598;
			
			public const int vertical = 2131363680;
			
			public const int view = 2131363681;
			
			public const int view1 = 2131363682;
			
			public const int view10 = 2131363683;
			
			public const int view11 = 2131363684;
			
			public const int view12 = 2131363685;
			
			public const int view13 = 2131363686;
			
			public const int view14 = 2131363687;
			
			public const int view141 = 2131363688;
			
			public const int view15 = 2131363689;
			
			public const int view150 = 2131363690;
			
			public const int view16 = 2131363691;
			
			public const int view18 = 2131363692;
			
			public const int view19 = 2131363693;
			
			public const int view2 = 2131363694;
			
			public const int view24 = 2131363695;
			
			public const int view25 = 2131363696;
			
			public const int view27 = 2131363697;
			
			public const int view28 = 2131363698;
			
			public const int view3 = 2131363699;
			
			public const int view5 = 2131363700;
			
			public const int view7 = 2131363701;
			
			public const int view8 = 2131363702;
			
			public const int view9 = 2131363703;
			
			public const int view_add_development_objective_dialog_date = 2131363704;
			
			public const int view_custom_silent_notification_from_1 = 2131363705;
			
			public const int view_custom_silent_notification_from_2 = 2131363706;
			
			public const int view_custom_silent_notification_to_1 = 2131363707;
			
			public const int view_custom_silent_notification_to_2 = 2131363708;
			
			public const int view_edit_dialog_objective_seperator = 2131363709;
			
			public const int view_edit_dialog_objective_seperator_two = 2131363710;
			
			public const int view_feedback_request_give = 2131363711;
			
			public const int view_feedback_request_request = 2131363712;
			
			public const int view_notification_row_separator = 2131363713;
			
			public const int view_offset_helper = 2131363714;
			
			public const int view_project_detail_assessment_received_separator = 2131363715;
			
			public const int view_row_feedback_bottom_line = 2131363716;
			
			public const int view_spinner_give_feedback_project = 2131363717;
			
			public const int view_spinner_request_feedback_project = 2131363718;
			
			public const int visible = 2131363719;
			
			public const int vp_feedback_request = 2131363720;
			
			public const int v_account_development_objective_row_bottom_line = 2131363599;
			
			public const int v_account_settings_silent_notification_add_custom_bottom_line = 2131363600;
			
			public const int v_account_settings_silent_notification_bottom_line = 2131363601;
			
			public const int v_account_settings_silent_notification_custom_bottom_line = 2131363602;
			
			public const int v_account_topbar_my_account_bottom_line = 2131363604;
			
			public const int v_account_top_bar_bottom_line = 2131363603;
			
			public const int v_add_development_objective_dialog_objective_description_bottom_line = 2131363605;
			
			public const int v_add_link_content_bottom_line = 2131363606;
			
			public const int v_add_link_image_bottom_line = 2131363607;
			
			public const int v_add_link_title_bottom_line = 2131363608;
			
			public const int v_add_link_url_bottom_line = 2131363609;
			
			public const int v_assignment_header_bottom_line = 2131363610;
			
			public const int v_assignment_header_bottom_tab_line = 2131363611;
			
			public const int v_assignment_header_tab_1 = 2131363612;
			
			public const int v_assignment_header_tab_2 = 2131363613;
			
			public const int v_assignment_header_top_tab_line = 2131363614;
			
			public const int v_checkin_dialog_detail_bottom_line = 2131363615;
			
			public const int v_component_suggestion_project_separator = 2131363616;
			
			public const int v_component_suggestion_user_separator = 2131363617;
			
			public const int v_content_link_add_playlist_bottom_line = 2131363618;
			
			public const int v_content_link_separator_list_two = 2131363619;
			
			public const int v_corp = 2131363620;
			
			public const int v_decline_feedback_dialog_description_bottom_line = 2131363621;
			
			public const int v_development_add_value_comment_bottom_line = 2131363622;
			
			public const int v_dialog_add_playlist_description_bottom_line = 2131363623;
			
			public const int v_dialog_add_playlist_title_bottom_line = 2131363624;
			
			public const int v_feedback_give_content_bottom_line = 2131363625;
			
			public const int v_feedback_give_project_bottom_line = 2131363626;
			
			public const int v_feedback_request_content_bottom_line = 2131363627;
			
			public const int v_feedback_request_made_to_bottom_line = 2131363628;
			
			public const int v_feedback_request_project_bottom_line = 2131363629;
			
			public const int v_my_account_line_1 = 2131363630;
			
			public const int v_my_account_line_2 = 2131363631;
			
			public const int v_my_account_menu_line_1 = 2131363632;
			
			public const int v_my_account_menu_line_2 = 2131363633;
			
			public const int v_my_account_menu_line_3 = 2131363634;
			
			public const int v_my_account_menu_line_4 = 2131363635;
			
			public const int v_my_account_menu_line_8 = 2131363636;
			
			public const int v_navbar_top_line = 2131363637;
			
			public const int v_no_result_separator = 2131363638;
			
			public const int v_objective_detail_comment_footer = 2131363639;
			
			public const int v_objective_detail_feedback_footer = 2131363640;
			
			public const int v_objective_detail_learning_footer = 2131363641;
			
			public const int v_project_detail_assessment_bottom_bar_sticky = 2131363642;
			
			public const int v_project_detail_assessment_separator = 2131363643;
			
			public const int v_project_detail_direct_team_tabs_separator_sticky = 2131363644;
			
			public const int v_project_detail_objective_bottom_bar_sticky = 2131363645;
			
			public const int v_project_detail_objective_done_bottom_line = 2131363646;
			
			public const int v_project_detail_objective_todo_bottom_line = 2131363647;
			
			public const int v_project_detail_separator_bottom_sticky = 2131363648;
			
			public const int v_recommend_separator_list_two = 2131363649;
			
			public const int v_request_assessment_dialog_description_bottom_line = 2131363650;
			
			public const int v_row_account_development_assessment_bottom_line = 2131363651;
			
			public const int v_row_account_development_objective_detail_feedback_bottom_line = 2131363652;
			
			public const int v_row_account_development_objective_detail_learning_bottom_line = 2131363653;
			
			public const int v_row_account_settings_language_bottom_line = 2131363654;
			
			public const int v_row_account_settings_notification_bottom_line = 2131363655;
			
			public const int v_row_assignment_assessment_seperator = 2131363656;
			
			public const int v_row_assignment_bottom_line = 2131363657;
			
			public const int v_row_assignment_team_list_of_people_bottom_line = 2131363658;
			
			public const int v_row_assignment_team_list_of_project_bottom_line = 2131363659;
			
			public const int v_row_direct_team_people_bottom_line = 2131363660;
			
			public const int v_row_home_page_news_bottom_line = 2131363661;
			
			public const int v_row_learning_playlist_bottom_line = 2131363662;
			
			public const int v_row_objective_comment_bottom_line = 2131363663;
			
			public const int v_row_recommend_separator = 2131363664;
			
			public const int v_row_search_category_separator = 2131363665;
			
			public const int v_row_search_filter_bottom_line = 2131363666;
			
			public const int v_row_search_result_bottom_line = 2131363667;
			
			public const int v_row_target_job_category_bottom_line = 2131363668;
			
			public const int v_search_et_bottom_line = 2131363669;
			
			public const int v_search_filter_sort_bottom_line = 2131363670;
			
			public const int v_search_suggestion_bottom_line = 2131363671;
			
			public const int v_search_tab_component_bottom_line = 2131363672;
			
			public const int v_search_title_bottom_bar = 2131363673;
			
			public const int v_tab_jobs = 2131363674;
			
			public const int v_tab_news = 2131363675;
			
			public const int v_target_job_row_bottom_line = 2131363676;
			
			public const int v_target_job_update_row_objective_bottom_line = 2131363677;
			
			public const int v_token = 2131363678;
			
			public const int v_waiting_for_approval_objective_bar = 2131363679;
			
			public const int wb_saved_document_detail = 2131363721;
			
			public const int welcomeTitle = 2131363722;
			
			public const int wfa_objective_detail = 2131363723;
			
			public const int wide = 2131363724;
			
			public const int withText = 2131363725;
			
			public const int wrap = 2131363726;
			
			public const int wrap_content = 2131363727;
			
			public const int ActivateFingerprintButton = 2131363728;
			
			public const int ActivateTextView = 2131363729;
			
			public const int CloseButton = 2131363730;
			
			public const int CloseButtonContainer = 2131363731;
			
			public const int ComponentSuggestionAssignmentName = 2131363732;
			
			public const int ComponentSuggestionManagerAssignment = 2131363733;
			
			public const int ComponentSuggestionProjectCode = 2131363734;
			
			public const int CreateButton = 2131363735;
			
			public const int CurrentRoleEditText = 2131363736;
			
			public const int CurrentRoleLabel = 2131363737;
			
			public const int DeclineButton = 2131363738;
			
			public const int DeclineEditText = 2131363739;
			
			public const int DeclineFeedback = 2131363740;
			
			public const int DeclineTextLabel = 2131363741;
			
			public const int EditTextFeedbackProject = 2131363742;
			
			public const int EndDate = 2131363743;
			
			public const int EndDateContainer = 2131363744;
			
			public const int EndDateLabel = 2131363745;
			
			public const int FeedbackSendButton = 2131363746;
			
			public const int LaterButton = 2131363747;
			
			public const int LaterTextView = 2131363748;
			
			public const int Message = 2131363749;
			
			public const int ReceiverImage = 2131363750;
			
			public const int ReceiverJob = 2131363751;
			
			public const int ReceiverLabel = 2131363752;
			
			public const int ReceiverName = 2131363753;
			
			public const int SpinnerSelectFeedbackProject = 2131363754;
			
			public const int StartDate = 2131363755;
			
			public const int StartDateContainer = 2131363756;
			
			public const int StartDateLabel = 2131363757;
			
			public const int Title = 2131363758;
			
			public const int ValidationButton = 2131363759;
			
			public const int accountContentContainer = 2131363760;
			
			public const int accountHeader = 2131363761;
			
			public const int account_container = 2131363762;
			
			public const int account_header = 2131363763;
			
			public const int account_header_holder_button_line_view = 2131363764;
			
			public const int account_header_holder_footer = 2131363765;
			
			public const int account_header_holder_title = 2131363766;
			
			public const int accountheader = 2131363767;
			
			public const int activity_sub_account_management_language_recyclerview = 2131363768;
			
			public const int activity_sub_account_settings_notifications_label = 2131363769;
			
			public const int activity_sub_account_settings_notifications_my_account_arrow = 2131363770;
			
			public const int activity_sub_account_settings_notifications_my_account_content_container = 2131363771;
			
			public const int activity_sub_account_settings_notifications_my_account_header_container = 2131363772;
			
			public const int activity_sub_account_settings_notifications_my_account_recyclerview = 2131363773;
			
			public const int activity_sub_account_settings_notifications_my_account_title = 2131363774;
			
			public const int activity_sub_account_settings_notifications_my_assignment_team_arrow = 2131363775;
			
			public const int activity_sub_account_settings_notifications_my_assignment_team_content_container = 2131363776;
			
			public const int activity_sub_account_settings_notifications_my_assignment_team_header_container = 2131363777;
			
			public const int activity_sub_account_settings_notifications_my_assignment_team_recyclerview = 2131363778;
			
			public const int activity_sub_account_settings_notifications_my_assignment_team_title = 2131363779;
			
			public const int activity_sub_account_settings_notifications_my_direct_team_arrow = 2131363780;
			
			public const int activity_sub_account_settings_notifications_my_direct_team_content_container = 2131363781;
			
			public const int activity_sub_account_settings_notifications_my_direct_team_header_container = 2131363782;
			
			public const int activity_sub_account_settings_notifications_my_direct_team_recyclerview = 2131363783;
			
			public const int activity_sub_account_settings_notifications_my_direct_team_title = 2131363784;
			
			public const int activity_sub_account_settings_notifications_settings_label = 2131363785;
			
			public const int activity_sub_account_settings_silent_notifications_label = 2131363786;
			
			public const int activity_token_successfull_image_bottom = 2131363787;
			
			public const int activity_token_successfull_image_title = 2131363788;
			
			public const int activity_token_successfull_image_top = 2131363789;
			
			public const int activity_token_successfull_main_container = 2131363790;
			
			public const int addObjectiveButton = 2131363791;
			
			public const int addValueContentContainer = 2131363792;
			
			public const int add_custom_silent_image = 2131363793;
			
			public const int add_custom_silent_label = 2131363794;
			
			public const int add_custom_silent_notification_container = 2131363795;
			
			public const int archivedContainer = 2131363796;
			
			public const int archivedExpandImage = 2131363797;
			
			public const int archivedRecyclerView = 2131363798;
			
			public const int archivedTitle = 2131363799;
			
			public const int areYouSureTitle = 2131363800;
			
			public const int assessmentRecyclerView = 2131363801;
			
			public const int assessment_tab = 2131363802;
			
			public const int assessment_tab_bottom_line = 2131363803;
			
			public const int assessment_tab_container = 2131363804;
			
			public const int assessment_tab_footer = 2131363805;
			
			public const int assignmentTeamBar = 2131363806;
			
			public const int assignmentTeamContainer = 2131363807;
			
			public const int assignmentTeamText = 2131363808;
			
			public const int assignment_asessment_emitter = 2131363809;
			
			public const int assignment_assessment_date = 2131363810;
			
			public const int assignment_assessment_description = 2131363811;
			
			public const int assignment_assessment_emitter_container = 2131363812;
			
			public const int assignment_assessment_emitter_name = 2131363813;
			
			public const int assignment_container = 2131363814;
			
			public const int assignment_team_people_holder_enddate = 2131363815;
			
			public const int assignment_team_people_holder_line_view = 2131363816;
			
			public const int assignment_team_people_holder_name = 2131363817;
			
			public const int assignment_team_people_holder_notification_layout = 2131363818;
			
			public const int assignment_team_people_holder_photo = 2131363819;
			
			public const int assignment_team_people_holder_role = 2131363820;
			
			public const int assignment_team_project_holder_line_view = 2131363821;
			
			public const int assignment_team_project_holder_logo_bigramme = 2131363822;
			
			public const int assignment_team_project_holder_logo_image = 2131363823;
			
			public const int assignment_team_project_holder_logo_layout = 2131363824;
			
			public const int assignment_team_project_holder_name = 2131363825;
			
			public const int assignment_team_project_holder_numberOfWorkers = 2131363826;
			
			public const int assignment_team_project_holder_point = 2131363827;
			
			public const int assignment_team_project_holder_projectCode = 2131363828;
			
			public const int assignment_title = 2131363829;
			
			public const int assignment_underline = 2131363830;
			
			public const int assignments_add_assignment_button = 2131363831;
			
			public const int assignments_add_assignment_container = 2131363832;
			
			public const int assignments_header_back_button = 2131363833;
			
			public const int assignments_header_back_container = 2131363834;
			
			public const int assignments_header_back_title = 2131363835;
			
			public const int assignments_header_container = 2131363836;
			
			public const int assignments_header_title = 2131363837;
			
			public const int assignments_list_expand_finished_button = 2131363838;
			
			public const int assignments_list_expand_on_going_button = 2131363839;
			
			public const int assignments_list_finished = 2131363840;
			
			public const int assignments_list_finished_header = 2131363841;
			
			public const int assignments_list_finished_title = 2131363842;
			
			public const int assignments_list_on_going = 2131363843;
			
			public const int assignments_list_on_going_header = 2131363844;
			
			public const int assignments_list_on_going_title = 2131363845;
			
			public const int assignments_no_result_button_container = 2131363846;
			
			public const int assignments_no_result_button_text = 2131363847;
			
			public const int assignments_no_result_container = 2131363848;
			
			public const int assignments_no_result_description = 2131363849;
			
			public const int assignments_no_result_header_image = 2131363850;
			
			public const int assignments_no_result_illustration_image = 2131363851;
			
			public const int assignments_no_result_title = 2131363852;
			
			public const int assignments_result_container = 2131363853;
			
			public const int backBtnContainer = 2131363854;
			
			public const int backContainer = 2131363855;
			
			public const int back_button = 2131363856;
			
			public const int back_button_container = 2131363857;
			
			public const int back_container = 2131363858;
			
			public const int background = 2131363859;
			
			public const int bigramme = 2131363860;
			
			public const int bigrammeContainer = 2131363861;
			
			public const int bigramme_container = 2131363862;
			
			public const int bottomLine = 2131363863;
			
			public const int btnChooseTargetJob = 2131363864;
			
			public const int btn_add = 2131363865;
			
			public const int btn_custom_notif = 2131363866;
			
			public const int btn_feedback_request_submit = 2131363867;
			
			public const int btn_request = 2131363868;
			
			public const int btn_view_all = 2131363869;
			
			public const int button_more = 2131363870;
			
			public const int button_notifications_add_interval_confirm = 2131363871;
			
			public const int career_manager = 2131363872;
			
			public const int career_manager_check_in_container = 2131363873;
			
			public const int career_manager_full_name = 2131363874;
			
			public const int career_manager_profile_image = 2131363875;
			
			public const int career_manager_role = 2131363876;
			
			public const int cb_custom = 2131363877;
			
			public const int cb_custom_label = 2131363878;
			
			public const int checkInAcceptContainer = 2131363879;
			
			public const int checkInAcceptLabel = 2131363880;
			
			public const int checkInDate = 2131363881;
			
			public const int checkInDeclineContainer = 2131363882;
			
			public const int checkInDeclineLabel = 2131363883;
			
			public const int checkInDescription = 2131363884;
			
			public const int check_in = 2131363885;
			
			public const int check_in_container = 2131363886;
			
			public const int check_in_requested_cancel_button = 2131363887;
			
			public const int check_in_requested_container = 2131363888;
			
			public const int check_in_requested_message = 2131363889;
			
			public const int checkinContainer = 2131363890;
			
			public const int checkinTitle = 2131363891;
			
			public const int cl_cancel = 2131363892;
			
			public const int cl_close = 2131363893;
			
			public const int cl_delete_period = 2131363894;
			
			public const int cl_duplicate_period = 2131363895;
			
			public const int cl_edit_period = 2131363896;
			
			public const int cl_exceptionnal = 2131363897;
			
			public const int cl_feedback_disclamer_icon = 2131363898;
			
			public const int cl_feedback_made_for_bigramme = 2131363899;
			
			public const int cl_feedback_made_for_project = 2131363900;
			
			public const int cl_feedback_question_hint = 2131363901;
			
			public const int cl_feedback_request_made_to_user_add_people = 2131363902;
			
			public const int cl_feedback_request_made_to_user_selected = 2131363903;
			
			public const int cl_good = 2131363904;
			
			public const int cl_needs_attention = 2131363905;
			
			public const int cl_value_component = 2131363906;
			
			public const int closeButton = 2131363907;
			
			public const int closeButtonContainer = 2131363908;
			
			public const int closeImage = 2131363909;
			
			public const int close_container = 2131363910;
			
			public const int comment_button_container = 2131363911;
			
			public const int comment_button_text = 2131363912;
			
			public const int comment_component = 2131363913;
			
			public const int comment_footer = 2131363914;
			
			public const int componentAssessmentDetailAboutMe = 2131363915;
			
			public const int componentAssessmentDetailAboutMyTeam = 2131363916;
			
			public const int componentAssessmentDetailAboutOther = 2131363917;
			
			public const int componentBasicDialog = 2131363918;
			
			public const int componentDevelopmentObjective = 2131363919;
			
			public const int componentNoResultPage = 2131363920;
			
			public const int componentProjectCode = 2131363921;
			
			public const int component_basic_dialog = 2131363922;
			
			public const int component_feedback_detail_about_myteam = 2131363923;
			
			public const int component_requestfeedback_disclaimer = 2131363924;
			
			public const int component_sticky_tab = 2131363925;
			
			public const int confirmButton = 2131363926;
			
			public const int constraintlayout_UserSettingsActivity_button_back = 2131363927;
			
			public const int constraintlayout_UserSettingsActivity_button_close = 2131363928;
			
			public const int constraintlayout_UserSettingsActivity_language = 2131363929;
			
			public const int constraintlayout_UserSettingsActivity_logout = 2131363930;
			
			public const int constraintlayout_UserSettingsActivity_notifications = 2131363931;
			
			public const int constraintlayout_notification_close = 2131363932;
			
			public const int constraintlayout_notifications_add_interval_button_back = 2131363933;
			
			public const int constraintlayout_notifications_add_interval_end_time = 2131363934;
			
			public const int constraintlayout_notifications_add_interval_from = 2131363935;
			
			public const int constraintlayout_notifications_add_interval_start_time = 2131363936;
			
			public const int constraintlayout_notifications_add_interval_to = 2131363937;
			
			public const int constraintlayout_requestfeedback_menu_give = 2131363938;
			
			public const int constraintlayout_requestfeedback_menu_request = 2131363939;
			
			public const int containerAccount = 2131363940;
			
			public const int containerDate = 2131363941;
			
			public const int containerFeedbacks = 2131363942;
			
			public const int containerHome = 2131363943;
			
			public const int containerNotification = 2131363944;
			
			public const int containerSearch = 2131363945;
			
			public const int contentEditText = 2131363946;
			
			public const int contentInputLayout = 2131363947;
			
			public const int contentScrollView = 2131363948;
			
			public const int content_frame = 2131363949;
			
			public const int country_name_tv = 2131363950;
			
			public const int createButton = 2131363951;
			
			public const int creationDate_objective = 2131363952;
			
			public const int currentTargetRole = 2131363953;
			
			public const int currentTargetRoleContainer = 2131363954;
			
			public const int currentTargetRoleInformationsContainer = 2131363955;
			
			public const int currentTargetRoleLabel = 2131363956;
			
			public const int declineButton = 2131363957;
			
			public const int declineTargetRoleTitle = 2131363958;
			
			public const int deleteContainer = 2131363959;
			
			public const int deleteExpandImage = 2131363960;
			
			public const int deletedRecyclerView = 2131363961;
			
			public const int deletedTitle = 2131363962;
			
			public const int description = 2131363963;
			
			public const int descriptionEditText = 2131363964;
			
			public const int descriptionLabel = 2131363965;
			
			public const int description_objective = 2131363966;
			
			public const int developmentAddValueOptionTitle = 2131363967;
			
			public const int developmentAssessmentDate = 2131363968;
			
			public const int developmentValueOptionCheckbox = 2131363969;
			
			public const int developmentValueOptionTitle = 2131363970;
			
			public const int development_assessment_holder_content = 2131363971;
			
			public const int development_assessment_holder_content_status = 2131363972;
			
			public const int development_assessment_holder_edit_button = 2131363973;
			
			public const int development_assessment_holder_evaluated_by_image = 2131363974;
			
			public const int development_assessment_holder_evaluated_by_layout = 2131363975;
			
			public const int development_assessment_holder_evaluated_by_text = 2131363976;
			
			public const int development_assessment_holder_line_view = 2131363977;
			
			public const int development_assessment_holder_options_list = 2131363978;
			
			public const int development_assessment_holder_rating_image = 2131363979;
			
			public const int development_assessment_holder_rating_layout = 2131363980;
			
			public const int development_assessment_holder_rating_text = 2131363981;
			
			public const int development_assessment_holder_title = 2131363982;
			
			public const int development_container = 2131363983;
			
			public const int development_container_separator = 2131363984;
			
			public const int development_entryskill_holder_acceptButton = 2131363985;
			
			public const int development_entryskill_holder_check = 2131363986;
			
			public const int development_entryskill_holder_declineButton = 2131363987;
			
			public const int development_entryskill_holder_description = 2131363988;
			
			public const int development_entryskill_holder_documentContainer = 2131363989;
			
			public const int development_entryskill_holder_doneButton = 2131363990;
			
			public const int development_entryskill_holder_doneText = 2131363991;
			
			public const int development_entryskill_holder_dueDate = 2131363992;
			
			public const int development_entryskill_holder_editButton = 2131363993;
			
			public const int development_entryskill_holder_feedbackContainer = 2131363994;
			
			public const int development_entryskill_holder_name = 2131363995;
			
			public const int development_entryskill_holder_nameContainer = 2131363996;
			
			public const int development_entryskill_holder_nbDocsAndFeedbacksContainer = 2131363997;
			
			public const int development_entryskill_holder_number_doc = 2131363998;
			
			public const int development_entryskill_holder_number_feedback = 2131363999;
			
			public const int development_entryskill_holder_skillContainer = 2131364000;
			
			public const int development_entryskill_holder_skills = 2131364001;
			
			public const int development_title = 2131364002;
			
			public const int directTeamBar = 2131364003;
			
			public const int directTeamContainer = 2131364004;
			
			public const int directTeamManagedPersonGrade = 2131364005;
			
			public const int directTeamManagedPersonImage = 2131364006;
			
			public const int directTeamManagedPersonName = 2131364007;
			
			public const int directTeamManagedPersonNoGradeContainer = 2131364008;
			
			public const int directTeamManagedPersonNumberTV = 2131364009;
			
			public const int directTeamManagedPersonRole = 2131364010;
			
			public const int directTeamText = 2131364011;
			
			public const int direct_team_accept_button = 2131364012;
			
			public const int direct_team_buttons = 2131364013;
			
			public const int direct_team_decline_button = 2131364014;
			
			public const int direct_team_edit_button = 2131364015;
			
			public const int display_disclamer_button = 2131364016;
			
			public const int display_disclamer_container = 2131364017;
			
			public const int doneContainer = 2131364018;
			
			public const int doneExpandImage = 2131364019;
			
			public const int doneRecyclerView = 2131364020;
			
			public const int doneTitle = 2131364021;
			
			public const int done_button_container = 2131364022;
			
			public const int done_button_text = 2131364023;
			
			public const int done_date = 2131364024;
			
			public const int done_date_container = 2131364025;
			
			public const int done_date_label = 2131364026;
			
			public const int due_date = 2131364027;
			
			public const int due_date_container = 2131364028;
			
			public const int due_date_label = 2131364029;
			
			public const int edit_settings = 2131364030;
			
			public const int edt_enter_keyword = 2131364031;
			
			public const int end_date = 2131364032;
			
			public const int end_date_container = 2131364033;
			
			public const int end_date_label = 2131364034;
			
			public const int end_time_container = 2131364035;
			
			public const int etJobsFilter = 2131364036;
			
			public const int et_comment_dialog_text = 2131364037;
			
			public const int et_text = 2131364038;
			
			public const int external_job_date = 2131364039;
			
			public const int external_job_location = 2131364040;
			
			public const int external_job_name = 2131364041;
			
			public const int external_news_category = 2131364042;
			
			public const int external_news_date = 2131364043;
			
			public const int external_news_description = 2131364044;
			
			public const int external_news_image = 2131364045;
			
			public const int external_news_title = 2131364046;
			
			public const int family_name = 2131364047;
			
			public const int faq_details_answer = 2131364048;
			
			public const int faq_details_question = 2131364049;
			
			public const int faq_details_url = 2131364050;
			
			public const int feedbackAttachObjectiveProjectArrow = 2131364051;
			
			public const int feedbackAttachObjectiveProjectBigramme = 2131364052;
			
			public const int feedbackAttachObjectiveProjectLogo = 2131364053;
			
			public const int feedbackAttachObjectiveProjectLogoContainer = 2131364054;
			
			public const int feedbackAttachObjectiveProjectNameContainer = 2131364055;
			
			public const int feedbackAttachObjectiveProjectObjectiveList = 2131364056;
			
			public const int feedbackAttachObjectiveProjectTitle = 2131364057;
			
			public const int feedbackObjectiveDescription = 2131364058;
			
			public const int feedbackObjectivePersonalized = 2131364059;
			
			public const int feedbackObjectiveTitle = 2131364060;
			
			public const int feedbackObjectiveType = 2131364061;
			
			public const int feedbackProjectObjectiveBigramme = 2131364062;
			
			public const int feedbackProjectObjectiveDescription = 2131364063;
			
			public const int feedbackProjectObjectiveIcon = 2131364064;
			
			public const int feedbackProjectObjectiveTitle = 2131364065;
			
			public const int feedbackProjectObjectiveUserName = 2131364066;
			
			public const int feedbackRequestMadeRemoveContainer = 2131364067;
			
			public const int feedbackRequestMadeUserName = 2131364068;
			
			public const int feedbackRequestMadeUserProfilePicture = 2131364069;
			
			public const int feedback_button_container = 2131364070;
			
			public const int feedback_button_text = 2131364071;
			
			public const int feedback_component = 2131364072;
			
			public const int feedback_container = 2131364073;
			
			public const int feedback_footer = 2131364074;
			
			public const int feedback_header_list_one_arrow = 2131364075;
			
			public const int feedback_header_list_one_title = 2131364076;
			
			public const int feedback_header_list_two_arrow = 2131364077;
			
			public const int feedback_header_list_two_title = 2131364078;
			
			public const int feedback_list_fragment_container = 2131364079;
			
			public const int feedback_list_one_header = 2131364080;
			
			public const int feedback_list_one_recyclerview = 2131364081;
			
			public const int feedback_list_three_recyclerview = 2131364082;
			
			public const int feedback_list_two_header = 2131364083;
			
			public const int feedback_list_two_recyclerview = 2131364084;
			
			public const int feedback_pending_container = 2131364085;
			
			public const int feedback_pending_number = 2131364086;
			
			public const int feedback_pending_number_container = 2131364087;
			
			public const int feedback_pending_view_more = 2131364088;
			
			public const int feedback_request_awaiting = 2131364089;
			
			public const int feedback_revive_all_tv = 2131364090;
			
			public const int feedback_see_more = 2131364091;
			
			public const int feedback_text_wait_response = 2131364092;
			
			public const int feedback_title = 2131364093;
			
			public const int feedback_underline = 2131364094;
			
			public const int finishedArrow = 2131364095;
			
			public const int finishedHeaderContainer = 2131364096;
			
			public const int finishedProfileHeaderLabel = 2131364097;
			
			public const int finishedResultRecyclerView = 2131364098;
			
			public const int flContentBottomBar = 2131364099;
			
			public const int fragment_container = 2131364100;
			
			public const int fragment_faq_result_back_container = 2131364101;
			
			public const int fragment_faq_result_page_name = 2131364102;
			
			public const int fragment_search_submenu_filter_category_rv = 2131364103;
			
			public const int fragment_sub_account_settings_language = 2131364104;
			
			public const int fragment_sub_account_settings_language_label = 2131364105;
			
			public const int fragment_sub_account_settings_text_current_language = 2131364106;
			
			public const int fragment_view_silent_mode_settings_label = 2131364107;
			
			public const int fragment_view_silent_mode_settings_label_title = 2131364108;
			
			public const int fragment_view_silent_mode_settings_recyclerview = 2131364109;
			
			public const int full_name = 2131364110;
			
			public const int fullname = 2131364111;
			
			public const int give_feedback_container = 2131364112;
			
			public const int globalTopBar = 2131364113;
			
			public const int goals_accomplied_description = 2131364114;
			
			public const int goals_accomplied_pourcent = 2131364115;
			
			public const int header = 2131364116;
			
			public const int header_component = 2131364117;
			
			public const int header_container = 2131364118;
			
			public const int home_fragment_container = 2131364119;
			
			public const int iconArrow = 2131364120;
			
			public const int iconSwitch = 2131364121;
			
			public const int imageview_notification_shape = 2131364122;
			
			public const int imageview_requestfeedback_cross = 2131364123;
			
			public const int includeStickyTab = 2131364124;
			
			public const int item_add_custom_notificaitons_bottom_line = 2131364125;
			
			public const int item_assessment_bottom_line = 2131364126;
			
			public const int item_assignement_assessments = 2131364127;
			
			public const int item_assignement_name = 2131364128;
			
			public const int item_assignement_projectcode = 2131364129;
			
			public const int item_assignment_assessment_container = 2131364130;
			
			public const int item_assignment_bigramme = 2131364131;
			
			public const int item_assignment_bottom_line = 2131364132;
			
			public const int item_assignment_objectives = 2131364133;
			
			public const int item_assignment_objectives_container = 2131364134;
			
			public const int item_assignment_project_assessment_bottom_line = 2131364135;
			
			public const int item_assignment_project_assessment_date_tv = 2131364136;
			
			public const int item_assignment_project_assessment_description_tv = 2131364137;
			
			public const int item_assignment_project_assessment_name_cl = 2131364138;
			
			public const int item_assignment_project_assessment_name_tv = 2131364139;
			
			public const int item_assignment_project_assessment_sriv = 2131364140;
			
			public const int item_assignment_project_manager = 2131364141;
			
			public const int item_assignments_assessments_cl = 2131364142;
			
			public const int item_assignments_assessments_number_tv = 2131364143;
			
			public const int item_assignments_details_objective_feedback_date_tv = 2131364144;
			
			public const int item_assignments_details_objective_feedback_description_tv = 2131364145;
			
			public const int item_assignments_details_objective_feedback_name_tv = 2131364146;
			
			public const int item_assignments_details_objective_feedback_role_tv = 2131364147;
			
			public const int item_assignments_details_objective_feedback_sriv = 2131364148;
			
			public const int item_assignments_line = 2131364149;
			
			public const int item_assignments_name_tv = 2131364150;
			
			public const int item_assignments_objectives_cl = 2131364151;
			
			public const int item_assignments_objectives_number_tv = 2131364152;
			
			public const int item_assignments_project_bigramme_tv = 2131364153;
			
			public const int item_assignments_project_color_point = 2131364154;
			
			public const int item_assignments_project_manager_advanced_tv = 2131364155;
			
			public const int item_assignments_project_tv = 2131364156;
			
			public const int item_assignments_sriv = 2131364157;
			
			public const int item_custom_development_objective_line_view = 2131364158;
			
			public const int item_detail_playlist_line = 2131364159;
			
			public const int item_detail_playlist_sriv = 2131364160;
			
			public const int item_language_bottom_line = 2131364161;
			
			public const int item_learning_selector_cb = 2131364162;
			
			public const int item_notification_category_cl = 2131364163;
			
			public const int item_notification_category_iv = 2131364164;
			
			public const int item_notification_circle_iv = 2131364165;
			
			public const int item_notification_content_tv = 2131364166;
			
			public const int item_notification_date_tv = 2131364167;
			
			public const int item_notification_separator = 2131364168;
			
			public const int item_notification_triv = 2131364169;
			
			public const int item_objective_feedback_bottom_line = 2131364170;
			
			public const int item_objective_feedback_date_tv = 2131364171;
			
			public const int item_objective_feedback_description_tv = 2131364172;
			
			public const int item_objective_feedback_name_tv = 2131364173;
			
			public const int item_objective_feedback_sriv = 2131364174;
			
			public const int item_objective_feedback_status_name_cl = 2131364175;
			
			public const int item_objective_feedback_status_tv = 2131364176;
			
			public const int item_project_bottom_line = 2131364177;
			
			public const int item_saved_document_date_tv = 2131364178;
			
			public const int item_saved_document_description_tv = 2131364179;
			
			public const int item_saved_document_line = 2131364180;
			
			public const int item_saved_document_playlist_date_tv = 2131364181;
			
			public const int item_saved_document_playlist_nb_learnings_iv = 2131364182;
			
			public const int item_saved_document_playlist_nb_learnings_value_tv = 2131364183;
			
			public const int item_saved_document_playlist_notation_iv = 2131364184;
			
			public const int item_saved_document_playlist_notation_value_tv = 2131364185;
			
			public const int item_saved_document_playlist_title_tv = 2131364186;
			
			public const int item_saved_document_private_notation_iv = 2131364187;
			
			public const int item_saved_document_sriv = 2131364188;
			
			public const int item_saved_document_title_tv = 2131364189;
			
			public const int item_search_asset_type_cl = 2131364190;
			
			public const int item_search_asset_type_image_badge_iv = 2131364191;
			
			public const int item_search_asset_type_image_iv = 2131364192;
			
			public const int item_search_asset_type_text_tv = 2131364193;
			
			public const int item_search_date_tv = 2131364194;
			
			public const int item_search_description_tv = 2131364195;
			
			public const int item_search_filter_bottom_line = 2131364196;
			
			public const int item_search_filter_category_arrow_iv = 2131364197;
			
			public const int item_search_filter_category_name_tv = 2131364198;
			
			public const int item_search_filter_check_cb = 2131364199;
			
			public const int item_search_filter_name_tv = 2131364200;
			
			public const int item_search_image_iv = 2131364201;
			
			public const int item_search_line = 2131364202;
			
			public const int item_search_submenu_suggestion_category_text_view = 2131364203;
			
			public const int item_search_submenu_suggestion_line = 2131364204;
			
			public const int item_search_submenu_suggestion_title = 2131364205;
			
			public const int item_search_tab_cts = 2131364206;
			
			public const int item_search_title_tv = 2131364207;
			
			public const int item_settings_notification_bottom_line = 2131364208;
			
			public const int item_settings_notification_description = 2131364209;
			
			public const int item_settings_notification_email_check = 2131364210;
			
			public const int item_settings_notification_email_label = 2131364211;
			
			public const int item_settings_notification_email_push_label = 2131364212;
			
			public const int item_settings_notification_in_upp_check = 2131364213;
			
			public const int item_settings_notification_title = 2131364214;
			
			public const int item_settings_silent_notification_bottom_line = 2131364215;
			
			public const int item_settings_silent_notification_check = 2131364216;
			
			public const int item_settings_silent_notification_check_title = 2131364217;
			
			public const int item_target_role_bottom_line = 2131364218;
			
			public const int item_target_role_family_bottom_line = 2131364219;
			
			public const int item_target_role_name = 2131364220;
			
			public const int item_target_role_number_of_objective = 2131364221;
			
			public const int item_target_role_objective_description = 2131364222;
			
			public const int item_target_role_objective_name = 2131364223;
			
			public const int item_user_bottom_line = 2131364224;
			
			public const int iv_assignAdmin = 2131364225;
			
			public const int iv_btnAccount = 2131364226;
			
			public const int iv_btnFeedbacks = 2131364227;
			
			public const int iv_btnHome = 2131364228;
			
			public const int iv_btnNotification = 2131364229;
			
			public const int iv_btnSearch = 2131364230;
			
			public const int iv_close = 2131364231;
			
			public const int language_choose_container = 2131364232;
			
			public const int language_choose_label = 2131364233;
			
			public const int language_value_label = 2131364234;
			
			public const int latestNewsDate = 2131364235;
			
			public const int latestNewsImage = 2131364236;
			
			public const int latestNewsMask = 2131364237;
			
			public const int latestNewsSummary = 2131364238;
			
			public const int latestNewsTitle = 2131364239;
			
			public const int layoutDevelopmentContainer = 2131364240;
			
			public const int layoutGiveFeedbackUser = 2131364241;
			
			public const int layout_give_feedback_project = 2131364242;
			
			public const int learningRatingsContainer = 2131364243;
			
			public const int learning_button_text = 2131364244;
			
			public const int learning_container = 2131364245;
			
			public const int learning_footer = 2131364246;
			
			public const int learning_title = 2131364247;
			
			public const int learningsDate = 2131364248;
			
			public const int learningsMask = 2131364249;
			
			public const int learningsNbLearningsLabel = 2131364250;
			
			public const int learningsRatingValue = 2131364251;
			
			public const int learningsSummary = 2131364252;
			
			public const int learningsTitle = 2131364253;
			
			public const int listChoiceConfirmation = 2131364254;
			
			public const int listSection = 2131364255;
			
			public const int llHistoryHeader = 2131364256;
			
			public const int ll_feedback_request_last_date = 2131364257;
			
			public const int load_more_pb = 2131364258;
			
			public const int localisation = 2131364259;
			
			public const int lv_feedback_made_for_project_underline_spinner = 2131364260;
			
			public const int mainLayout = 2131364261;
			
			public const int main_and_search_container = 2131364262;
			
			public const int main_fragment_container = 2131364263;
			
			public const int managedPeopleList = 2131364264;
			
			public const int memberContainer = 2131364265;
			
			public const int memberRecyclerView = 2131364266;
			
			public const int modificationDate_objective = 2131364267;
			
			public const int month_tv = 2131364268;
			
			public const int more_button = 2131364269;
			
			public const int more_button_container = 2131364270;
			
			public const int myProfilBar = 2131364271;
			
			public const int myProfilContainer = 2131364272;
			
			public const int myProfilText = 2131364273;
			
			public const int my_aim_container = 2131364274;
			
			public const int my_info_container = 2131364275;
			
			public const int newTargetRole = 2131364276;
			
			public const int noMemberContainer = 2131364277;
			
			public const int noMemberDescription = 2131364278;
			
			public const int noMemberTitle = 2131364279;
			
			public const int noProjectContainer = 2131364280;
			
			public const int noProjectDescription = 2131364281;
			
			public const int noProjectLabel = 2131364282;
			
			public const int noResultImage = 2131364283;
			
			public const int noTargetRoleContainer = 2131364284;
			
			public const int noTargetRoleLabel = 2131364285;
			
			public const int no_target_role_container = 2131364286;
			
			public const int no_target_role_text = 2131364287;
			
			public const int noneRecyclerView = 2131364288;
			
			public const int notificationNumber = 2131364289;
			
			public const int notificationNumberContainer = 2131364290;
			
			public const int notification_detail_action_bar = 2131364291;
			
			public const int notification_detail_action_bar_text = 2131364292;
			
			public const int notification_detail_demand_container = 2131364293;
			
			public const int notification_detail_demand_content = 2131364294;
			
			public const int notification_detail_demand_date = 2131364295;
			
			public const int notification_detail_demand_title = 2131364296;
			
			public const int notification_detail_response_container = 2131364297;
			
			public const int notification_detail_response_content = 2131364298;
			
			public const int notification_detail_response_date = 2131364299;
			
			public const int notification_detail_response_image = 2131364300;
			
			public const int notification_detail_response_name = 2131364301;
			
			public const int notification_detail_response_role = 2131364302;
			
			public const int notification_detail_response_title = 2131364303;
			
			public const int objectif_container = 2131364304;
			
			public const int objectif_title = 2131364305;
			
			public const int objectif_underline = 2131364306;
			
			public const int objectiveDescription = 2131364307;
			
			public const int objectiveTitle = 2131364308;
			
			public const int objective_feedback_holder_date = 2131364309;
			
			public const int objective_feedback_holder_description = 2131364310;
			
			public const int objective_feedback_holder_fullname = 2131364311;
			
			public const int objective_feedback_holder_line_view = 2131364312;
			
			public const int objective_feedback_holder_photo = 2131364313;
			
			public const int objective_feedback_holder_role = 2131364314;
			
			public const int objective_learning_holder_date = 2131364315;
			
			public const int objective_learning_holder_description = 2131364316;
			
			public const int objective_learning_holder_line_view = 2131364317;
			
			public const int objective_learning_holder_logo = 2131364318;
			
			public const int objective_learning_holder_logo_provider_layout = 2131364319;
			
			public const int objective_learning_holder_name = 2131364320;
			
			public const int objective_learning_holder_photo = 2131364321;
			
			public const int objective_learning_holder_photo_mask = 2131364322;
			
			public const int objective_name = 2131364323;
			
			public const int objective_tab = 2131364324;
			
			public const int objective_tab_bottom_line = 2131364325;
			
			public const int objective_tab_container = 2131364326;
			
			public const int objective_tab_footer = 2131364327;
			
			public const int objectives = 2131364328;
			
			public const int officePlace = 2131364329;
			
			public const int oldProjectBigramme = 2131364330;
			
			public const int oldProjectCode = 2131364331;
			
			public const int oldProjectName = 2131364332;
			
			public const int oldTargetRole = 2131364333;
			
			public const int old_targeted_job = 2131364334;
			
			public const int onGoingArrow = 2131364335;
			
			public const int onGoingHeaderContainer = 2131364336;
			
			public const int onGoingProfileHeaderLabel = 2131364337;
			
			public const int onGoingResultRecyclerView = 2131364338;
			
			public const int pendingObjectivesContainer = 2131364339;
			
			public const int pendingRecyclerView = 2131364340;
			
			public const int photo = 2131364341;
			
			public const int popupBackground = 2131364342;
			
			public const int popup_filter_category = 2131364343;
			
			public const int popup_filter_feedback = 2131364344;
			
			public const int popup_filter_rc = 2131364345;
			
			public const int popup_filter_team_member = 2131364346;
			
			public const int prev_page_name = 2131364347;
			
			public const int profileTitle = 2131364348;
			
			public const int profile_image = 2131364349;
			
			public const int projectCode = 2131364350;
			
			public const int projectContainer = 2131364351;
			
			public const int projectLogo = 2131364352;
			
			public const int projectName = 2131364353;
			
			public const int project_bigramme = 2131364354;
			
			public const int project_bigramme_background = 2131364355;
			
			public const int project_code = 2131364356;
			
			public const int project_code_container = 2131364357;
			
			public const int project_code_label = 2131364358;
			
			public const int reasonEditText = 2131364359;
			
			public const int reasonInputLayout = 2131364360;
			
			public const int recommendCheckbox = 2131364361;
			
			public const int recommendPeopleGrade = 2131364362;
			
			public const int recommendPeopleImage = 2131364363;
			
			public const int recommendPeopleName = 2131364364;
			
			public const int recyclerViewJobs = 2131364365;
			
			public const int recyclerViewLastResearch = 2131364366;
			
			public const int recyclerViewNews = 2131364367;
			
			public const int recyclerViewTopNews = 2131364368;
			
			public const int recycler_faq_results = 2131364369;
			
			public const int remove_custom = 2131364370;
			
			public const int resultContainer = 2131364371;
			
			public const int role = 2131364372;
			
			public const int roleAndGrade = 2131364373;
			
			public const int root = 2131364374;
			
			public const int roundedNewsDate = 2131364375;
			
			public const int roundedNewsPrivateIcon = 2131364376;
			
			public const int roundedNewsProfilePicture = 2131364377;
			
			public const int roundedNewsSummary = 2131364378;
			
			public const int roundedNewsTitle = 2131364379;
			
			public const int rowDevelopmentCheckinComponent = 2131364380;
			
			public const int rowFeedbackComponent = 2131364381;
			
			public const int rvResults = 2131364382;
			
			public const int rv_feedback_request_made_to_user_selected = 2131364383;
			
			public const int rv_options = 2131364384;
			
			public const int rv_search_country = 2131364385;
			
			public const int rv_targetrole_objectives = 2131364386;
			
			public const int saveButton = 2131364387;
			
			public const int save_title = 2131364388;
			
			public const int saved_container = 2131364389;
			
			public const int saved_underline = 2131364390;
			
			public const int scroll_view = 2131364391;
			
			public const int searchHistoryText = 2131364392;
			
			public const int search_view_made_for = 2131364393;
			
			public const int search_view_made_to = 2131364394;
			
			public const int searched_terms_tv = 2131364395;
			
			public const int searched_terms_view = 2131364396;
			
			public const int seeMorePending = 2131364397;
			
			public const int seeMoreText = 2131364398;
			
			public const int selectedOptionContentTV = 2131364399;
			
			public const int sendButton = 2131364400;
			
			public const int separatorArchived = 2131364401;
			
			public const int separatorDeleted = 2131364402;
			
			public const int separatorDone = 2131364403;
			
			public const int separatorTodo = 2131364404;
			
			public const int settingsBtnContainer = 2131364405;
			
			public const int skill = 2131364406;
			
			public const int skillLabel = 2131364407;
			
			public const int skill_reccyclerview = 2131364408;
			
			public const int spinner = 2131364409;
			
			public const int spinnersStroke = 2131364410;
			
			public const int start_date = 2131364411;
			
			public const int start_date_container = 2131364412;
			
			public const int start_date_label = 2131364413;
			
			public const int start_time_container = 2131364414;
			
			public const int sticky_tab_account_component = 2131364415;
			
			public const int sticky_tab_component = 2131364416;
			
			public const int sub_activity_my_account_settings_notification_silent_notification_container = 2131364417;
			
			public const int sub_title = 2131364418;
			
			public const int suggestion_item_project_bigramme = 2131364419;
			
			public const int suggestion_item_project_bigramme_image = 2131364420;
			
			public const int suggestion_item_project_code = 2131364421;
			
			public const int suggestion_item_project_name = 2131364422;
			
			public const int suggestion_item_user_email = 2131364423;
			
			public const int suggestion_item_user_name = 2131364424;
			
			public const int suggestion_item_user_profile_image = 2131364425;
			
			public const int sw_value_not_rated = 2131364426;
			
			public const int switchDescription = 2131364427;
			
			public const int swtichTitle = 2131364428;
			
			public const int tabsContainer = 2131364429;
			
			public const int tabs_container = 2131364430;
			
			public const int targetDate = 2131364431;
			
			public const int targetDescription = 2131364432;
			
			public const int targetJobContainer = 2131364433;
			
			public const int targetJobDescription = 2131364434;
			
			public const int targetJobName = 2131364435;
			
			public const int targetRoleAcceptContainer = 2131364436;
			
			public const int targetRoleAcceptLabel = 2131364437;
			
			public const int targetRoleDeclineContainer = 2131364438;
			
			public const int targetRoleDeclineLabel = 2131364439;
			
			public const int targetRoleLabel = 2131364440;
			
			public const int targetTitle = 2131364441;
			
			public const int target_role_arrow = 2131364442;
			
			public const int target_role_container = 2131364443;
			
			public const int target_role_objective_bottom_line = 2131364444;
			
			public const int target_role_objective_skill = 2131364445;
			
			public const int target_role_title = 2131364446;
			
			public const int target_role_waiting_for_approval = 2131364447;
			
			public const int target_role_waiting_for_approval_container = 2131364448;
			
			public const int targeted_job = 2131364449;
			
			public const int targeted_job_text = 2131364450;
			
			public const int targeted_job_underline = 2131364451;
			
			public const int textView34 = 2131364452;
			
			public const int textView_UserSettingsActivity_button_back = 2131364453;
			
			public const int textView_UserSettingsActivity_copyright = 2131364454;
			
			public const int textView_notifications_add_interval_button_back = 2131364455;
			
			public const int textview_UserSettingsActivity_language = 2131364456;
			
			public const int textview_UserSettingsActivity_language_detail = 2131364457;
			
			public const int textview_UserSettingsActivity_language_logout = 2131364458;
			
			public const int textview_UserSettingsActivity_notifications = 2131364459;
			
			public const int textview_UserSettingsActivity_notifications_detail = 2131364460;
			
			public const int textview_UserSettingsActivity_version = 2131364461;
			
			public const int textview_notification_content = 2131364462;
			
			public const int textview_notification_date = 2131364463;
			
			public const int textview_notification_title = 2131364464;
			
			public const int textview_notifications_add_interval_end_date = 2131364465;
			
			public const int textview_notifications_add_interval_end_time = 2131364466;
			
			public const int textview_notifications_add_interval_from = 2131364467;
			
			public const int textview_notifications_add_interval_start_date = 2131364468;
			
			public const int textview_notifications_add_interval_start_time = 2131364469;
			
			public const int textview_notifications_add_interval_to = 2131364470;
			
			public const int textview_requestfeedback_give_title = 2131364471;
			
			public const int textview_requestfeedback_request_title = 2131364472;
			
			public const int textview_requestfeedback_title = 2131364473;
			
			public const int titleEditText = 2131364474;
			
			public const int titleLabel = 2131364475;
			
			public const int title_page = 2131364476;
			
			public const int todoContainer = 2131364477;
			
			public const int todoExpandImage = 2131364478;
			
			public const int todoRecyclerView = 2131364479;
			
			public const int todoTitle = 2131364480;
			
			public const int token_successful_tr = 2131364481;
			
			public const int token_successful_tr_2 = 2131364482;
			
			public const int toolbar = 2131364483;
			
			public const int topLearningsImage = 2131364484;
			
			public const int topLearningsNbLearningsImage = 2131364485;
			
			public const int topLearningsPrivateIcon = 2131364486;
			
			public const int topLearningsRatingImage = 2131364487;
			
			public const int top_container = 2131364488;
			
			public const int top_container_bottom_line = 2131364489;
			
			public const int top_header = 2131364490;
			
			public const int top_tab_bottom_line = 2131364491;
			
			public const int top_tab_line = 2131364492;
			
			public const int tvBigrammeText = 2131364493;
			
			public const int tvCancelResearch = 2131364494;
			
			public const int tvGiveFeedbackHint = 2131364495;
			
			public const int tvGiveFeedbackProject = 2131364496;
			
			public const int tvResultjobs = 2131364497;
			
			public const int tvSelectedCountry = 2131364498;
			
			public const int tv_add_values = 2131364499;
			
			public const int tv_assignAdmin_job = 2131364500;
			
			public const int tv_assignAdmin_name = 2131364501;
			
			public const int tv_assignment_manager_label = 2131364502;
			
			public const int tv_button_one = 2131364503;
			
			public const int tv_button_three = 2131364504;
			
			public const int tv_button_two = 2131364505;
			
			public const int tv_comment_label = 2131364506;
			
			public const int tv_dialog_cancel = 2131364507;
			
			public const int tv_display_disclamer_button = 2131364508;
			
			public const int tv_display_disclamer_text = 2131364509;
			
			public const int tv_exceptionnal = 2131364510;
			
			public const int tv_feedback_disclamer = 2131364511;
			
			public const int tv_feedback_disclamer_icon = 2131364512;
			
			public const int tv_feedback_made_for_bigramme = 2131364513;
			
			public const int tv_feedback_made_for_project_hint = 2131364514;
			
			public const int tv_feedback_request_content_hint = 2131364515;
			
			public const int tv_feedback_request_last_request_date = 2131364516;
			
			public const int tv_feedback_request_made_to_hint = 2131364517;
			
			public const int tv_good = 2131364518;
			
			public const int tv_label_edittext = 2131364519;
			
			public const int tv_needs_attention = 2131364520;
			
			public const int tv_option_label = 2131364521;
			
			public const int tv_result_count = 2131364522;
			
			public const int tv_value_label = 2131364523;
			
			public const int tv_value_switch_label = 2131364524;
			
			public const int txtDescriptionTargetRole = 2131364525;
			
			public const int txtDescriptionTargetRoleWaiting = 2131364526;
			
			public const int txtQuestion = 2131364527;
			
			public const int txtTitleTargetRole = 2131364528;
			
			public const int txtTitleTargetRoleWaiting = 2131364529;
			
			public const int txt_custom_notif_end_datelbl = 2131364530;
			
			public const int txt_custom_notif_end_datetxt = 2131364531;
			
			public const int txt_custom_notif_end_timelbl = 2131364532;
			
			public const int txt_custom_notif_end_timetxt = 2131364533;
			
			public const int txt_custom_notif_start_datelbl = 2131364534;
			
			public const int txt_custom_notif_start_datetxt = 2131364535;
			
			public const int txt_custom_notif_start_timelbl = 2131364536;
			
			public const int txt_custom_notif_start_timetxt = 2131364537;
			
			public const int txt_custom_notif_title = 2131364538;
			
			public const int txt_custom_notif_to = 2131364539;
			
			public const int txt_custom_notif_until = 2131364540;
			
			public const int txtcurrentTargetRoleTitle = 2131364541;
			
			public const int user_image = 2131364542;
			
			public const int v_separator2 = 2131364543;
			
			public const int v_translucid_separator = 2131364544;
			
			public const int view_footerAccount = 2131364545;
			
			public const int view_footerFeedbacks = 2131364546;
			
			public const int view_footerHome = 2131364547;
			
			public const int view_footerNotification = 2131364548;
			
			public const int view_footerSearch = 2131364549;
			
			public const int view_requestfeedback_give_tabbar = 2131364550;
			
			public const int view_requestfeedback_request_tabbar = 2131364551;
			
			public const int view_top_header_back_container = 2131364552;
			
			public const int view_top_header_close_container = 2131364553;
			
			public const int viewpager_requestfeedback_page = 2131364554;
			
			public const int waitingComponent = 2131364555;
			
			public const int waitingContainer = 2131364556;
			
			public const int waitingTitle = 2131364557;
			
			public const int waiting_for_approval = 2131364558;
			
			public const int warningMessage = 2131364559;
			
			public const int watingChoiceConfirmationContainer = 2131364560;
			
			public const int watingChoiceConfirmationHeaderContainer = 2131364561;
			
			public const int watingChoiceConfirmationHeaderImage = 2131364562;
			
			public const int watingChoiceConfirmationTitlePage = 2131364563;
			
			public const int watingChoiceConfirmationTitlePageBack = 2131364564;
			
			public const int watingParticipationConfirmationComponent = 2131364565;
			
			public const int watingParticipationConfirmationContainer = 2131364566;
			
			public const int year_tv = 2131364567;
			
			public const int @switch = 2131364568;
			
			public const int fl_home_page_external_container = 2131364569;
			
			public const int jobsDetailBackButton = 2131364570;
			
			public const int account_header_tab = 2131364571;
			
			public const int tv_component_skil_status = 2131364572;
			
			public const int pb_component_edittext_with_suggestion = 2131364573;
		}
	}
}
#pragma warning restore 1591
