#pragma warning disable 1591

namespace ValvoZo.Droid {
    public partial class Resource {
        
        public partial class Id {
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Integer {
            
            // aapt resource value: 0x7f0b0000
            public const int abc_config_activityDefaultDur = 2131427328;
            
            // aapt resource value: 0x7f0b0001
            public const int abc_config_activityShortDur = 2131427329;
            
            // aapt resource value: 0x7f0b0002
            public const int app_bar_elevation_anim_duration = 2131427330;
            
            // aapt resource value: 0x7f0b0003
            public const int bottom_sheet_slide_duration = 2131427331;
            
            // aapt resource value: 0x7f0b0004
            public const int cancel_button_image_alpha = 2131427332;
            
            // aapt resource value: 0x7f0b0005
            public const int config_tooltipAnimTime = 2131427333;
            
            // aapt resource value: 0x7f0b0006
            public const int design_snackbar_text_max_lines = 2131427334;
            
            // aapt resource value: 0x7f0b0007
            public const int design_tab_indicator_anim_duration_ms = 2131427335;
            
            // aapt resource value: 0x7f0b0008
            public const int google_play_services_version = 2131427336;
            
            // aapt resource value: 0x7f0b0009
            public const int hide_password_duration = 2131427337;
            
            // aapt resource value: 0x7f0b000a
            public const int mtrl_btn_anim_delay_ms = 2131427338;
            
            // aapt resource value: 0x7f0b000b
            public const int mtrl_btn_anim_duration_ms = 2131427339;
            
            // aapt resource value: 0x7f0b000c
            public const int mtrl_chip_anim_duration = 2131427340;
            
            // aapt resource value: 0x7f0b000d
            public const int mtrl_tab_indicator_anim_duration_ms = 2131427341;
            
            // aapt resource value: 0x7f0b000e
            public const int show_password_duration = 2131427342;
            
            // aapt resource value: 0x7f0b000f
            public const int status_bar_notification_info_maxnum = 2131427343;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public class Interpolator {
            
            // aapt resource value: 0x7f0c0000
            public const int mtrl_fast_out_linear_in = 2131492864;
            
            // aapt resource value: 0x7f0c0001
            public const int mtrl_fast_out_slow_in = 2131492865;
            
            // aapt resource value: 0x7f0c0002
            public const int mtrl_linear = 2131492866;
            
            // aapt resource value: 0x7f0c0003
            public const int mtrl_linear_out_slow_in = 2131492867;
            
            static Interpolator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Interpolator() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f0d0000
            public const int abc_action_bar_title_item = 2131558400;
            
            // aapt resource value: 0x7f0d0001
            public const int abc_action_bar_up_container = 2131558401;
            
            // aapt resource value: 0x7f0d0002
            public const int abc_action_menu_item_layout = 2131558402;
            
            // aapt resource value: 0x7f0d0003
            public const int abc_action_menu_layout = 2131558403;
            
            // aapt resource value: 0x7f0d0004
            public const int abc_action_mode_bar = 2131558404;
            
            // aapt resource value: 0x7f0d0005
            public const int abc_action_mode_close_item_material = 2131558405;
            
            // aapt resource value: 0x7f0d0006
            public const int abc_activity_chooser_view = 2131558406;
            
            // aapt resource value: 0x7f0d0007
            public const int abc_activity_chooser_view_list_item = 2131558407;
            
            // aapt resource value: 0x7f0d0008
            public const int abc_alert_dialog_button_bar_material = 2131558408;
            
            // aapt resource value: 0x7f0d0009
            public const int abc_alert_dialog_material = 2131558409;
            
            // aapt resource value: 0x7f0d000a
            public const int abc_alert_dialog_title_material = 2131558410;
            
            // aapt resource value: 0x7f0d000b
            public const int abc_cascading_menu_item_layout = 2131558411;
            
            // aapt resource value: 0x7f0d000c
            public const int abc_dialog_title_material = 2131558412;
            
            // aapt resource value: 0x7f0d000d
            public const int abc_expanded_menu_layout = 2131558413;
            
            // aapt resource value: 0x7f0d000e
            public const int abc_list_menu_item_checkbox = 2131558414;
            
            // aapt resource value: 0x7f0d000f
            public const int abc_list_menu_item_icon = 2131558415;
            
            // aapt resource value: 0x7f0d0010
            public const int abc_list_menu_item_layout = 2131558416;
            
            // aapt resource value: 0x7f0d0011
            public const int abc_list_menu_item_radio = 2131558417;
            
            // aapt resource value: 0x7f0d0012
            public const int abc_popup_menu_header_item_layout = 2131558418;
            
            // aapt resource value: 0x7f0d0013
            public const int abc_popup_menu_item_layout = 2131558419;
            
            // aapt resource value: 0x7f0d0014
            public const int abc_screen_content_include = 2131558420;
            
            // aapt resource value: 0x7f0d0015
            public const int abc_screen_simple = 2131558421;
            
            // aapt resource value: 0x7f0d0016
            public const int abc_screen_simple_overlay_action_mode = 2131558422;
            
            // aapt resource value: 0x7f0d0017
            public const int abc_screen_toolbar = 2131558423;
            
            // aapt resource value: 0x7f0d0018
            public const int abc_search_dropdown_item_icons_2line = 2131558424;
            
            // aapt resource value: 0x7f0d0019
            public const int abc_search_view = 2131558425;
            
            // aapt resource value: 0x7f0d001a
            public const int abc_select_dialog_material = 2131558426;
            
            // aapt resource value: 0x7f0d001b
            public const int abc_tooltip = 2131558427;
            
            // aapt resource value: 0x7f0d001c
            public const int activity_account_settings_add_custom_silent_interval_notifications = 2131558428;
            
            // aapt resource value: 0x7f0d001d
            public const int activity_account_settings_home = 2131558429;
            
            // aapt resource value: 0x7f0d001e
            public const int activity_account_settings_language = 2131558430;
            
            // aapt resource value: 0x7f0d001f
            public const int activity_account_settings_notifications = 2131558431;
            
            // aapt resource value: 0x7f0d0020
            public const int activity_account_settings_silent_notification = 2131558432;
            
            // aapt resource value: 0x7f0d0021
            public const int activity_content_detail = 2131558433;
            
            // aapt resource value: 0x7f0d0022
            public const int activity_content_link = 2131558434;
            
            // aapt resource value: 0x7f0d0023
            public const int activity_external_news_detail = 2131558435;
            
            // aapt resource value: 0x7f0d0024
            public const int activity_feedback_attach_objective = 2131558436;
            
            // aapt resource value: 0x7f0d0025
            public const int activity_general_notification_detail = 2131558437;
            
            // aapt resource value: 0x7f0d0026
            public const int activity_home_page_news_detail = 2131558438;
            
            // aapt resource value: 0x7f0d0027
            public const int activity_job_detail = 2131558439;
            
            // aapt resource value: 0x7f0d0028
            public const int activity_login = 2131558440;
            
            // aapt resource value: 0x7f0d0029
            public const int activity_main = 2131558441;
            
            // aapt resource value: 0x7f0d002a
            public const int activity_maintenance = 2131558442;
            
            // aapt resource value: 0x7f0d002b
            public const int activity_not_employee = 2131558443;
            
            // aapt resource value: 0x7f0d002c
            public const int activity_objective_attach_feedback = 2131558444;
            
            // aapt resource value: 0x7f0d002d
            public const int activity_playlist_add_link = 2131558445;
            
            // aapt resource value: 0x7f0d002e
            public const int activity_recommend = 2131558446;
            
            // aapt resource value: 0x7f0d002f
            public const int activity_request_feedback = 2131558447;
            
            // aapt resource value: 0x7f0d0030
            public const int activity_search_detail = 2131558448;
            
            // aapt resource value: 0x7f0d0031
            public const int activity_search_filters = 2131558449;
            
            // aapt resource value: 0x7f0d0032
            public const int activity_splash_screen = 2131558450;
            
            // aapt resource value: 0x7f0d0033
            public const int activity_token = 2131558451;
            
            // aapt resource value: 0x7f0d0034
            public const int activity_token_successful = 2131558452;
            
            // aapt resource value: 0x7f0d0035
            public const int activity_web_view = 2131558453;
            
            // aapt resource value: 0x7f0d0036
            public const int valvozo_toolbar = 2131558454;
            
            // aapt resource value: 0x7f0d0037
            public const int component_account_header = 2131558455;
            
            // aapt resource value: 0x7f0d0038
            public const int component_account_header_menu_item = 2131558456;
            
            // aapt resource value: 0x7f0d0039
            public const int component_account_header_sticky_tab = 2131558457;
            
            // aapt resource value: 0x7f0d003a
            public const int component_account_section_list = 2131558458;
            
            // aapt resource value: 0x7f0d003b
            public const int component_add_comment = 2131558459;
            
            // aapt resource value: 0x7f0d003c
            public const int component_assessment_detail_about_me = 2131558460;
            
            // aapt resource value: 0x7f0d003d
            public const int component_assessment_detail_about_my_team = 2131558461;
            
            // aapt resource value: 0x7f0d003e
            public const int component_assessment_detail_about_other = 2131558462;
            
            // aapt resource value: 0x7f0d003f
            public const int component_assignment_detail_assessment = 2131558463;
            
            // aapt resource value: 0x7f0d0040
            public const int component_assignment_detail_objective = 2131558464;
            
            // aapt resource value: 0x7f0d0041
            public const int component_basic_dialog_with_edit_text = 2131558465;
            
            // aapt resource value: 0x7f0d0042
            public const int component_content_detail = 2131558466;
            
            // aapt resource value: 0x7f0d0043
            public const int component_custom_toast = 2131558467;
            
            // aapt resource value: 0x7f0d0044
            public const int component_development_checkin = 2131558468;
            
            // aapt resource value: 0x7f0d0045
            public const int component_development_objective = 2131558469;
            
            // aapt resource value: 0x7f0d0046
            public const int component_development_value = 2131558470;
            
            // aapt resource value: 0x7f0d0047
            public const int component_disclaimer_feedback = 2131558471;
            
            // aapt resource value: 0x7f0d0048
            public const int component_edittext_with_suggestion = 2131558472;
            
            // aapt resource value: 0x7f0d0049
            public const int component_feedback_detail_about_me = 2131558473;
            
            // aapt resource value: 0x7f0d004a
            public const int component_feedback_detail_about_my_team = 2131558474;
            
            // aapt resource value: 0x7f0d004b
            public const int component_feedback_detail_about_other = 2131558475;
            
            // aapt resource value: 0x7f0d004c
            public const int component_feedback_detail_header = 2131558476;
            
            // aapt resource value: 0x7f0d004d
            public const int component_feedback_detail_my_content = 2131558477;
            
            // aapt resource value: 0x7f0d004e
            public const int component_feedback_detail_objectives = 2131558478;
            
            // aapt resource value: 0x7f0d004f
            public const int component_feedback_detail_objectives_expandable = 2131558479;
            
            // aapt resource value: 0x7f0d0050
            public const int component_feedback_detail_other_content = 2131558480;
            
            // aapt resource value: 0x7f0d0051
            public const int component_learning_my_playlists = 2131558481;
            
            // aapt resource value: 0x7f0d0052
            public const int component_learning_recommendations = 2131558482;
            
            // aapt resource value: 0x7f0d0053
            public const int component_loader = 2131558483;
            
            // aapt resource value: 0x7f0d0055
            public const int component_notification_filter_tag = 2131558485;
            
            // aapt resource value: 0x7f0d0054
            public const int component_no_result_page = 2131558484;
            
            // aapt resource value: 0x7f0d0056
            public const int component_objective_detail_comment = 2131558486;
            
            // aapt resource value: 0x7f0d0057
            public const int component_objective_detail_content = 2131558487;
            
            // aapt resource value: 0x7f0d0058
            public const int component_objective_detail_feedback = 2131558488;
            
            // aapt resource value: 0x7f0d0059
            public const int component_objective_skill = 2131558489;
            
            // aapt resource value: 0x7f0d005a
            public const int component_rating = 2131558490;
            
            // aapt resource value: 0x7f0d005b
            public const int component_row_feedback = 2131558491;
            
            // aapt resource value: 0x7f0d005c
            public const int component_saved_document_contents = 2131558492;
            
            // aapt resource value: 0x7f0d005d
            public const int component_saved_document_learnings = 2131558493;
            
            // aapt resource value: 0x7f0d005e
            public const int component_saved_document_recommend_by_manager = 2131558494;
            
            // aapt resource value: 0x7f0d005f
            public const int component_search_result = 2131558495;
            
            // aapt resource value: 0x7f0d0060
            public const int component_search_tab = 2131558496;
            
            // aapt resource value: 0x7f0d0061
            public const int component_top_header = 2131558497;
            
            // aapt resource value: 0x7f0d0062
            public const int component_waiting_for_approval = 2131558498;
            
            // aapt resource value: 0x7f0d0063
            public const int design_bottom_navigation_item = 2131558499;
            
            // aapt resource value: 0x7f0d0064
            public const int design_bottom_sheet_dialog = 2131558500;
            
            // aapt resource value: 0x7f0d0065
            public const int design_layout_snackbar = 2131558501;
            
            // aapt resource value: 0x7f0d0066
            public const int design_layout_snackbar_include = 2131558502;
            
            // aapt resource value: 0x7f0d0067
            public const int design_layout_tab_icon = 2131558503;
            
            // aapt resource value: 0x7f0d0068
            public const int design_layout_tab_text = 2131558504;
            
            // aapt resource value: 0x7f0d0069
            public const int design_menu_item_action_area = 2131558505;
            
            // aapt resource value: 0x7f0d006a
            public const int design_navigation_item = 2131558506;
            
            // aapt resource value: 0x7f0d006b
            public const int design_navigation_item_header = 2131558507;
            
            // aapt resource value: 0x7f0d006c
            public const int design_navigation_item_separator = 2131558508;
            
            // aapt resource value: 0x7f0d006d
            public const int design_navigation_item_subheader = 2131558509;
            
            // aapt resource value: 0x7f0d006e
            public const int design_navigation_menu = 2131558510;
            
            // aapt resource value: 0x7f0d006f
            public const int design_navigation_menu_item = 2131558511;
            
            // aapt resource value: 0x7f0d0070
            public const int design_text_input_password_icon = 2131558512;
            
            // aapt resource value: 0x7f0d0071
            public const int dialog_add_assignment = 2131558513;
            
            // aapt resource value: 0x7f0d0072
            public const int dialog_add_objective = 2131558514;
            
            // aapt resource value: 0x7f0d0073
            public const int dialog_add_playlist = 2131558515;
            
            // aapt resource value: 0x7f0d0074
            public const int dialog_checkin = 2131558516;
            
            // aapt resource value: 0x7f0d0075
            public const int dialog_confirm_done_objective = 2131558517;
            
            // aapt resource value: 0x7f0d0076
            public const int dialog_confirm_update_target_role = 2131558518;
            
            // aapt resource value: 0x7f0d0078
            public const int dialog_declined_feedback = 2131558520;
            
            // aapt resource value: 0x7f0d0077
            public const int dialog_decline_target_role = 2131558519;
            
            // aapt resource value: 0x7f0d0079
            public const int dialog_development_add_value = 2131558521;
            
            // aapt resource value: 0x7f0d007a
            public const int dialog_edit_assignment = 2131558522;
            
            // aapt resource value: 0x7f0d007b
            public const int dialog_fingerprint_content = 2131558523;
            
            // aapt resource value: 0x7f0d007c
            public const int dialog_give_feedback = 2131558524;
            
            // aapt resource value: 0x7f0d007d
            public const int dialog_lost_connection = 2131558525;
            
            // aapt resource value: 0x7f0d007e
            public const int dialog_month_year_picker = 2131558526;
            
            // aapt resource value: 0x7f0d007f
            public const int dialog_more_menu = 2131558527;
            
            // aapt resource value: 0x7f0d0080
            public const int dialog_request_assessment = 2131558528;
            
            // aapt resource value: 0x7f0d0081
            public const int dialog_settings_notification_custom = 2131558529;
            
            // aapt resource value: 0x7f0d0082
            public const int dialog_update_version = 2131558530;
            
            // aapt resource value: 0x7f0d0083
            public const int dialog_use_fingerprint = 2131558531;
            
            // aapt resource value: 0x7f0d0084
            public const int dialog_with_basic_edit_text = 2131558532;
            
            // aapt resource value: 0x7f0d0085
            public const int FingerprintDialog = 2131558533;
            
            // aapt resource value: 0x7f0d0086
            public const int fragment_account = 2131558534;
            
            // aapt resource value: 0x7f0d0087
            public const int fragment_account_assignment_team = 2131558535;
            
            // aapt resource value: 0x7f0d0088
            public const int fragment_account_direct_team = 2131558536;
            
            // aapt resource value: 0x7f0d0089
            public const int fragment_account_feedback = 2131558537;
            
            // aapt resource value: 0x7f0d008a
            public const int fragment_account_feedback_detail = 2131558538;
            
            // aapt resource value: 0x7f0d008b
            public const int fragment_account_my_account = 2131558539;
            
            // aapt resource value: 0x7f0d008c
            public const int fragment_assessment_detail = 2131558540;
            
            // aapt resource value: 0x7f0d008d
            public const int fragment_assignment_detail = 2131558541;
            
            // aapt resource value: 0x7f0d008e
            public const int fragment_assignment_team_list_of_people = 2131558542;
            
            // aapt resource value: 0x7f0d008f
            public const int fragment_assignments = 2131558543;
            
            // aapt resource value: 0x7f0d0090
            public const int fragment_business_objective = 2131558544;
            
            // aapt resource value: 0x7f0d0091
            public const int fragment_development = 2131558545;
            
            // aapt resource value: 0x7f0d0092
            public const int fragment_direct_team_home_account = 2131558546;
            
            // aapt resource value: 0x7f0d0093
            public const int fragment_external_job = 2131558547;
            
            // aapt resource value: 0x7f0d0094
            public const int fragment_external_news = 2131558548;
            
            // aapt resource value: 0x7f0d0095
            public const int fragment_faq = 2131558549;
            
            // aapt resource value: 0x7f0d0096
            public const int fragment_faq_detail = 2131558550;
            
            // aapt resource value: 0x7f0d0097
            public const int fragment_faq_results = 2131558551;
            
            // aapt resource value: 0x7f0d0098
            public const int fragment_give_feedback = 2131558552;
            
            // aapt resource value: 0x7f0d0099
            public const int fragment_home = 2131558553;
            
            // aapt resource value: 0x7f0d009a
            public const int fragment_learning = 2131558554;
            
            // aapt resource value: 0x7f0d009b
            public const int fragment_learning_playlist_detail = 2131558555;
            
            // aapt resource value: 0x7f0d009c
            public const int fragment_notification = 2131558556;
            
            // aapt resource value: 0x7f0d009d
            public const int fragment_notification_detail_page = 2131558557;
            
            // aapt resource value: 0x7f0d009e
            public const int fragment_objective_detail = 2131558558;
            
            // aapt resource value: 0x7f0d009f
            public const int fragment_request_feedback = 2131558559;
            
            // aapt resource value: 0x7f0d00a0
            public const int fragment_saved_document = 2131558560;
            
            // aapt resource value: 0x7f0d00a1
            public const int fragment_search = 2131558561;
            
            // aapt resource value: 0x7f0d00a2
            public const int fragment_search_result = 2131558562;
            
            // aapt resource value: 0x7f0d00a3
            public const int fragment_target_role = 2131558563;
            
            // aapt resource value: 0x7f0d00a4
            public const int fragment_target_role_update = 2131558564;
            
            // aapt resource value: 0x7f0d00a5
            public const int fragment_web_view = 2131558565;
            
            // aapt resource value: 0x7f0d00a6
            public const int item_loading = 2131558566;
            
            // aapt resource value: 0x7f0d00a7
            public const int mtrl_layout_snackbar = 2131558567;
            
            // aapt resource value: 0x7f0d00a8
            public const int mtrl_layout_snackbar_include = 2131558568;
            
            // aapt resource value: 0x7f0d00a9
            public const int notification_action = 2131558569;
            
            // aapt resource value: 0x7f0d00aa
            public const int notification_action_tombstone = 2131558570;
            
            // aapt resource value: 0x7f0d00ab
            public const int notification_media_action = 2131558571;
            
            // aapt resource value: 0x7f0d00ac
            public const int notification_media_cancel_action = 2131558572;
            
            // aapt resource value: 0x7f0d00ad
            public const int notification_template_big_media = 2131558573;
            
            // aapt resource value: 0x7f0d00ae
            public const int notification_template_big_media_custom = 2131558574;
            
            // aapt resource value: 0x7f0d00af
            public const int notification_template_big_media_narrow = 2131558575;
            
            // aapt resource value: 0x7f0d00b0
            public const int notification_template_big_media_narrow_custom = 2131558576;
            
            // aapt resource value: 0x7f0d00b1
            public const int notification_template_custom_big = 2131558577;
            
            // aapt resource value: 0x7f0d00b2
            public const int notification_template_icon_group = 2131558578;
            
            // aapt resource value: 0x7f0d00b3
            public const int notification_template_lines_media = 2131558579;
            
            // aapt resource value: 0x7f0d00b4
            public const int notification_template_media = 2131558580;
            
            // aapt resource value: 0x7f0d00b5
            public const int notification_template_media_custom = 2131558581;
            
            // aapt resource value: 0x7f0d00b6
            public const int notification_template_part_chronometer = 2131558582;
            
            // aapt resource value: 0x7f0d00b7
            public const int notification_template_part_time = 2131558583;
            
            // aapt resource value: 0x7f0d00b8
            public const int row_account_development_assessment = 2131558584;
            
            // aapt resource value: 0x7f0d00b9
            public const int row_account_development_assessment_date = 2131558585;
            
            // aapt resource value: 0x7f0d00ba
            public const int row_account_development_assessment_options = 2131558586;
            
            // aapt resource value: 0x7f0d00bb
            public const int row_account_development_objective_detail_feedback = 2131558587;
            
            // aapt resource value: 0x7f0d00bc
            public const int row_account_development_objective_detail_learning = 2131558588;
            
            // aapt resource value: 0x7f0d00bd
            public const int row_account_settings_language = 2131558589;
            
            // aapt resource value: 0x7f0d00be
            public const int row_account_settings_notification = 2131558590;
            
            // aapt resource value: 0x7f0d00bf
            public const int row_account_settings_silent_add_custom_notification = 2131558591;
            
            // aapt resource value: 0x7f0d00c0
            public const int row_account_settings_silent_custom_notification = 2131558592;
            
            // aapt resource value: 0x7f0d00c1
            public const int row_account_settings_silent_notification = 2131558593;
            
            // aapt resource value: 0x7f0d00c2
            public const int row_assignment = 2131558594;
            
            // aapt resource value: 0x7f0d00c5
            public const int row_assignments_objective_details_feedback = 2131558597;
            
            // aapt resource value: 0x7f0d00c3
            public const int row_assignment_team_list_of_people = 2131558595;
            
            // aapt resource value: 0x7f0d00c4
            public const int row_assignment_team_list_of_project = 2131558596;
            
            // aapt resource value: 0x7f0d00c6
            public const int row_checkin = 2131558598;
            
            // aapt resource value: 0x7f0d00c7
            public const int row_country = 2131558599;
            
            // aapt resource value: 0x7f0d00c8
            public const int row_development_add_value_option = 2131558600;
            
            // aapt resource value: 0x7f0d00c9
            public const int row_development_assessment = 2131558601;
            
            // aapt resource value: 0x7f0d00ca
            public const int row_development_value_option = 2131558602;
            
            // aapt resource value: 0x7f0d00cb
            public const int row_direct_team_people = 2131558603;
            
            // aapt resource value: 0x7f0d00cc
            public const int row_external_job = 2131558604;
            
            // aapt resource value: 0x7f0d00cd
            public const int row_external_job_search = 2131558605;
            
            // aapt resource value: 0x7f0d00ce
            public const int row_external_news = 2131558606;
            
            // aapt resource value: 0x7f0d00cf
            public const int row_faq = 2131558607;
            
            // aapt resource value: 0x7f0d00d0
            public const int row_feedback = 2131558608;
            
            // aapt resource value: 0x7f0d00d1
            public const int row_feedback_attach_objective_project_name = 2131558609;
            
            // aapt resource value: 0x7f0d00d2
            public const int row_feedback_objective = 2131558610;
            
            // aapt resource value: 0x7f0d00d3
            public const int row_feedback_project_objective = 2131558611;
            
            // aapt resource value: 0x7f0d00d4
            public const int row_feedback_request_made_to_user = 2131558612;
            
            // aapt resource value: 0x7f0d00d5
            public const int row_home_page_latest_news = 2131558613;
            
            // aapt resource value: 0x7f0d00d6
            public const int row_home_page_news = 2131558614;
            
            // aapt resource value: 0x7f0d00d7
            public const int row_learning_playlist_detail = 2131558615;
            
            // aapt resource value: 0x7f0d00d8
            public const int row_learning_top_recommendation = 2131558616;
            
            // aapt resource value: 0x7f0d00d9
            public const int row_month_year_picker = 2131558617;
            
            // aapt resource value: 0x7f0d00da
            public const int row_notification = 2131558618;
            
            // aapt resource value: 0x7f0d00db
            public const int row_objective = 2131558619;
            
            // aapt resource value: 0x7f0d00dc
            public const int row_objective_comment = 2131558620;
            
            // aapt resource value: 0x7f0d00dd
            public const int row_playlist = 2131558621;
            
            // aapt resource value: 0x7f0d00de
            public const int row_project_assessment = 2131558622;
            
            // aapt resource value: 0x7f0d00df
            public const int row_recommend = 2131558623;
            
            // aapt resource value: 0x7f0d00e0
            public const int row_saved_document = 2131558624;
            
            // aapt resource value: 0x7f0d00e1
            public const int row_saved_document_learning_playlist = 2131558625;
            
            // aapt resource value: 0x7f0d00e2
            public const int row_search_filter = 2131558626;
            
            // aapt resource value: 0x7f0d00e3
            public const int row_search_filter_category = 2131558627;
            
            // aapt resource value: 0x7f0d00e4
            public const int row_search_result = 2131558628;
            
            // aapt resource value: 0x7f0d00e5
            public const int row_search_result_category = 2131558629;
            
            // aapt resource value: 0x7f0d00e6
            public const int row_search_suggestion = 2131558630;
            
            // aapt resource value: 0x7f0d00e7
            public const int row_search_suggestion_category = 2131558631;
            
            // aapt resource value: 0x7f0d00e8
            public const int row_search_user = 2131558632;
            
            // aapt resource value: 0x7f0d00e9
            public const int row_suggestion_project = 2131558633;
            
            // aapt resource value: 0x7f0d00ea
            public const int row_suggestion_user = 2131558634;
            
            // aapt resource value: 0x7f0d00eb
            public const int row_target_role = 2131558635;
            
            // aapt resource value: 0x7f0d00ec
            public const int row_target_role_family = 2131558636;
            
            // aapt resource value: 0x7f0d00ed
            public const int row_target_role_objective = 2131558637;
            
            // aapt resource value: 0x7f0d00ee
            public const int scroll_container_assignment_detail_my_account = 2131558638;
            
            // aapt resource value: 0x7f0d00ef
            public const int select_dialog_item_material = 2131558639;
            
            // aapt resource value: 0x7f0d00f0
            public const int select_dialog_multichoice_material = 2131558640;
            
            // aapt resource value: 0x7f0d00f1
            public const int select_dialog_singlechoice_material = 2131558641;
            
            // aapt resource value: 0x7f0d00f2
            public const int spinner_item = 2131558642;
            
            // aapt resource value: 0x7f0d00f3
            public const int support_simple_spinner_dropdown_item = 2131558643;
            
            // aapt resource value: 0x7f0d00f4
            public const int tagview_item = 2131558644;
            
            // aapt resource value: 0x7f0d00f5
            public const int AccountFragment = 2131558645;
            
            // aapt resource value: 0x7f0d00f6
            public const int AssignmentTeamLayout = 2131558646;
            
            // aapt resource value: 0x7f0d00f7
            public const int AssignmentTeamListOfPeopleLayout = 2131558647;
            
            // aapt resource value: 0x7f0d00f8
            public const int DialogAddAssignment = 2131558648;
            
            // aapt resource value: 0x7f0d00f9
            public const int DialogDeclinedFeedback = 2131558649;
            
            // aapt resource value: 0x7f0d00fa
            public const int DialogPopupUpdate = 2131558650;
            
            // aapt resource value: 0x7f0d00fb
            public const int DialogUseFingerprint = 2131558651;
            
            // aapt resource value: 0x7f0d00fc
            public const int FragmentExternalJobs = 2131558652;
            
            // aapt resource value: 0x7f0d00fd
            public const int FragmentExternalNews = 2131558653;
            
            // aapt resource value: 0x7f0d00fe
            public const int FragmentGiveFeedback = 2131558654;
            
            // aapt resource value: 0x7f0d00ff
            public const int FragmentMyAssessmentDetail = 2131558655;
            
            // aapt resource value: 0x7f0d0100
            public const int FragmentTargetRole = 2131558656;
            
            // aapt resource value: 0x7f0d0101
            public const int FragmentUpdateTargetRole = 2131558657;
            
            // aapt resource value: 0x7f0d0102
            public const int SpinnerItem_Java = 2131558658;
            
            // aapt resource value: 0x7f0d0103
            public const int UIGeneralNotificationDetailActivity = 2131558659;
            
            // aapt resource value: 0x7f0d0104
            public const int UIRequestFeedbackActivity = 2131558660;
            
            // aapt resource value: 0x7f0d0105
            public const int UISettingsAddCustomSilentIntervalNotificationsActivity = 2131558661;
            
            // aapt resource value: 0x7f0d0106
            public const int UISettingsHomeActivity = 2131558662;
            
            // aapt resource value: 0x7f0d0107
            public const int assignment_assessment_list_item = 2131558663;
            
            // aapt resource value: 0x7f0d0108
            public const int assignment_item = 2131558664;
            
            // aapt resource value: 0x7f0d0109
            public const int basic_popup_with_textinput = 2131558665;
            
            // aapt resource value: 0x7f0d010a
            public const int cell_account_header_menu_item = 2131558666;
            
            // aapt resource value: 0x7f0d010b
            public const int cell_assignment_project = 2131558667;
            
            // aapt resource value: 0x7f0d010c
            public const int cell_assignment_team_people = 2131558668;
            
            // aapt resource value: 0x7f0d010d
            public const int cell_development_objective = 2131558669;
            
            // aapt resource value: 0x7f0d010e
            public const int development_assessment_item = 2131558670;
            
            // aapt resource value: 0x7f0d010f
            public const int dialog_done_objective_with_reason = 2131558671;
            
            // aapt resource value: 0x7f0d0110
            public const int dialog_time_period_actions = 2131558672;
            
            // aapt resource value: 0x7f0d0111
            public const int direct_team_home_account_layout = 2131558673;
            
            // aapt resource value: 0x7f0d0112
            public const int direct_team_layout = 2131558674;
            
            // aapt resource value: 0x7f0d0113
            public const int external_job_item = 2131558675;
            
            // aapt resource value: 0x7f0d0114
            public const int external_news_item = 2131558676;
            
            // aapt resource value: 0x7f0d0115
            public const int faq_fragment = 2131558677;
            
            // aapt resource value: 0x7f0d0116
            public const int faq_results_fragment = 2131558678;
            
            // aapt resource value: 0x7f0d0117
            public const int fragment_faq_result = 2131558679;
            
            // aapt resource value: 0x7f0d0118
            public const int fragment_feedback_list = 2131558680;
            
            // aapt resource value: 0x7f0d0119
            public const int fragment_my_account = 2131558681;
            
            // aapt resource value: 0x7f0d011a
            public const int fragment_my_account_assignments = 2131558682;
            
            // aapt resource value: 0x7f0d011b
            public const int fragment_my_account_feedback_detail = 2131558683;
            
            // aapt resource value: 0x7f0d011c
            public const int item_management_manger_people = 2131558684;
            
            // aapt resource value: 0x7f0d011d
            public const int item_settings_silent_notification = 2131558685;
            
            // aapt resource value: 0x7f0d011e
            public const int item_settings_silent_notification_add_custom = 2131558686;
            
            // aapt resource value: 0x7f0d011f
            public const int item_settings_silent_notification_custom = 2131558687;
            
            // aapt resource value: 0x7f0d0120
            public const int item_spinner = 2131558688;
            
            // aapt resource value: 0x7f0d0121
            public const int item_target_role = 2131558689;
            
            // aapt resource value: 0x7f0d0122
            public const int item_target_role_family = 2131558690;
            
            // aapt resource value: 0x7f0d0123
            public const int layout_development_checkin_item = 2131558691;
            
            // aapt resource value: 0x7f0d0124
            public const int layout_faq_item = 2131558692;
            
            // aapt resource value: 0x7f0d0125
            public const int layout_feedback_made_to_user_unit = 2131558693;
            
            // aapt resource value: 0x7f0d0126
            public const int layout_homepage_latest_news_unit = 2131558694;
            
            // aapt resource value: 0x7f0d0127
            public const int layout_homepage_news_item = 2131558695;
            
            // aapt resource value: 0x7f0d0128
            public const int layout_objective_comment_item = 2131558696;
            
            // aapt resource value: 0x7f0d0129
            public const int layout_recommend_to_user_item = 2131558697;
            
            // aapt resource value: 0x7f0d012a
            public const int layout_settings_notification_item = 2131558698;
            
            // aapt resource value: 0x7f0d012b
            public const int objective_feedback_item = 2131558699;
            
            // aapt resource value: 0x7f0d012c
            public const int objective_learning_item = 2131558700;
            
            // aapt resource value: 0x7f0d012d
            public const int orientation_assess_option_item = 2131558701;
            
            // aapt resource value: 0x7f0d012e
            public const int orientation_assessment_date_item = 2131558702;
            
            // aapt resource value: 0x7f0d012f
            public const int row_dv_option = 2131558703;
            
            // aapt resource value: 0x7f0d0130
            public const int row_feedback_received = 2131558704;
            
            // aapt resource value: 0x7f0d0131
            public const int row_language = 2131558705;
            
            // aapt resource value: 0x7f0d0132
            public const int row_suggestion_search = 2131558706;
            
            // aapt resource value: 0x7f0d0133
            public const int row_suggestion_search_category = 2131558707;
            
            // aapt resource value: 0x7f0d0134
            public const int settings_notification_custom_popup = 2131558708;
            
            // aapt resource value: 0x7f0d0135
            public const int sub_activity_my_account_settings_language = 2131558709;
            
            // aapt resource value: 0x7f0d0136
            public const int sub_activity_my_account_settings_notifications = 2131558710;
            
            // aapt resource value: 0x7f0d0137
            public const int sub_activity_my_account_settings_silent_notifications = 2131558711;
            
            // aapt resource value: 0x7f0d0138
            public const int view_fragment_notification_detail = 2131558712;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class Menu {
            
            // aapt resource value: 0x7f0e0000
            public const int development_add_value_menu = 2131623936;
            
            // aapt resource value: 0x7f0e0001
            public const int menu1 = 2131623937;
            
            // aapt resource value: 0x7f0e0002
            public const int notification_fillter_menu = 2131623938;
            
            // aapt resource value: 0x7f0e0003
            public const int menu_add_value_reminder = 2131623939;
            
            public const int feedback_filter_menu = 2131623940;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        public class Mipmap {
            
            // aapt resource value: 0x7f0f0000
            public const int logo = 2131689472;
            
            static Mipmap() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Mipmap() {
            }
        }
        
        public class Raw {
            
            // aapt resource value: 0x7f100000
            public const int imgview_diamond = 2131755008;
            
            // aapt resource value: 0x7f100001
            public const int imgview_heart = 2131755009;
            
            // aapt resource value: 0x7f100002
            public const int imgview_hexagon = 2131755010;
            
            // aapt resource value: 0x7f100003
            public const int imgview_octogon = 2131755011;
            
            // aapt resource value: 0x7f100004
            public const int imgview_pentagon = 2131755012;
            
            // aapt resource value: 0x7f100005
            public const int imgview_star = 2131755013;
            
            static Raw() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public class String {
            
            // aapt resource value: 0x7f120002
            public const int abc_action_bar_home_description = 2131820546;
            
            // aapt resource value: 0x7f120003
            public const int abc_action_bar_up_description = 2131820547;
            
            // aapt resource value: 0x7f120004
            public const int abc_action_menu_overflow_description = 2131820548;
            
            // aapt resource value: 0x7f120005
            public const int abc_action_mode_done = 2131820549;
            
            // aapt resource value: 0x7f120007
            public const int abc_activitychooserview_choose_application = 2131820551;
            
            // aapt resource value: 0x7f120006
            public const int abc_activity_chooser_view_see_all = 2131820550;
            
            // aapt resource value: 0x7f120008
            public const int abc_capital_off = 2131820552;
            
            // aapt resource value: 0x7f120009
            public const int abc_capital_on = 2131820553;
            
            // aapt resource value: 0x7f12000a
            public const int abc_font_family_body_1_material = 2131820554;
            
            // aapt resource value: 0x7f12000b
            public const int abc_font_family_body_2_material = 2131820555;
            
            // aapt resource value: 0x7f12000c
            public const int abc_font_family_button_material = 2131820556;
            
            // aapt resource value: 0x7f12000d
            public const int abc_font_family_caption_material = 2131820557;
            
            // aapt resource value: 0x7f12000e
            public const int abc_font_family_display_1_material = 2131820558;
            
            // aapt resource value: 0x7f12000f
            public const int abc_font_family_display_2_material = 2131820559;
            
            // aapt resource value: 0x7f120010
            public const int abc_font_family_display_3_material = 2131820560;
            
            // aapt resource value: 0x7f120011
            public const int abc_font_family_display_4_material = 2131820561;
            
            // aapt resource value: 0x7f120012
            public const int abc_font_family_headline_material = 2131820562;
            
            // aapt resource value: 0x7f120013
            public const int abc_font_family_menu_material = 2131820563;
            
            // aapt resource value: 0x7f120014
            public const int abc_font_family_subhead_material = 2131820564;
            
            // aapt resource value: 0x7f120015
            public const int abc_font_family_title_material = 2131820565;
            
            // aapt resource value: 0x7f120016
            public const int abc_menu_alt_shortcut_label = 2131820566;
            
            // aapt resource value: 0x7f120017
            public const int abc_menu_ctrl_shortcut_label = 2131820567;
            
            // aapt resource value: 0x7f120018
            public const int abc_menu_delete_shortcut_label = 2131820568;
            
            // aapt resource value: 0x7f120019
            public const int abc_menu_enter_shortcut_label = 2131820569;
            
            // aapt resource value: 0x7f12001a
            public const int abc_menu_function_shortcut_label = 2131820570;
            
            // aapt resource value: 0x7f12001b
            public const int abc_menu_meta_shortcut_label = 2131820571;
            
            // aapt resource value: 0x7f12001c
            public const int abc_menu_shift_shortcut_label = 2131820572;
            
            // aapt resource value: 0x7f12001d
            public const int abc_menu_space_shortcut_label = 2131820573;
            
            // aapt resource value: 0x7f12001e
            public const int abc_menu_sym_shortcut_label = 2131820574;
            
            // aapt resource value: 0x7f12001f
            public const int abc_prepend_shortcut_label = 2131820575;
            
            // aapt resource value: 0x7f120020
            public const int abc_search_hint = 2131820576;
            
            // aapt resource value: 0x7f120021
            public const int abc_searchview_description_clear = 2131820577;
            
            // aapt resource value: 0x7f120022
            public const int abc_searchview_description_query = 2131820578;
            
            // aapt resource value: 0x7f120023
            public const int abc_searchview_description_search = 2131820579;
            
            // aapt resource value: 0x7f120024
            public const int abc_searchview_description_submit = 2131820580;
            
            // aapt resource value: 0x7f120025
            public const int abc_searchview_description_voice = 2131820581;
            
            // aapt resource value: 0x7f120026
            public const int abc_shareactionprovider_share_with = 2131820582;
            
            // aapt resource value: 0x7f120027
            public const int abc_shareactionprovider_share_with_application = 2131820583;
            
            // aapt resource value: 0x7f120028
            public const int abc_toolbar_collapse_description = 2131820584;
            
            // aapt resource value: 0x7f120000
            public const int ApplicationName = 2131820544;
            
            // aapt resource value: 0x7f120029
            public const int app_name = 2131820585;
            
            // aapt resource value: 0x7f12002a
            public const int appbar_scrolling_view_behavior = 2131820586;
            
            // aapt resource value: 0x7f12002b
            public const int bottom_sheet_behavior = 2131820587;
            
            // aapt resource value: 0x7f12002c
            public const int character_counter_content_description = 2131820588;
            
            // aapt resource value: 0x7f12002d
            public const int character_counter_pattern = 2131820589;
            
            // aapt resource value: 0x7f12002e
            public const int com_crashlytics_android_build_id = 2131820590;
            
            // aapt resource value: 0x7f12002f
            public const int common_google_play_services_enable_button = 2131820591;
            
            // aapt resource value: 0x7f120030
            public const int common_google_play_services_enable_text = 2131820592;
            
            // aapt resource value: 0x7f120031
            public const int common_google_play_services_enable_title = 2131820593;
            
            // aapt resource value: 0x7f120032
            public const int common_google_play_services_install_button = 2131820594;
            
            // aapt resource value: 0x7f120033
            public const int common_google_play_services_install_text = 2131820595;
            
            // aapt resource value: 0x7f120034
            public const int common_google_play_services_install_title = 2131820596;
            
            // aapt resource value: 0x7f120035
            public const int common_google_play_services_notification_ticker = 2131820597;
            
            // aapt resource value: 0x7f120036
            public const int common_google_play_services_unknown_issue = 2131820598;
            
            // aapt resource value: 0x7f120037
            public const int common_google_play_services_unsupported_text = 2131820599;
            
            // aapt resource value: 0x7f120038
            public const int common_google_play_services_update_button = 2131820600;
            
            // aapt resource value: 0x7f120039
            public const int common_google_play_services_update_text = 2131820601;
            
            // aapt resource value: 0x7f12003a
            public const int common_google_play_services_update_title = 2131820602;
            
            // aapt resource value: 0x7f12003b
            public const int common_google_play_services_updating_text = 2131820603;
            
            // aapt resource value: 0x7f12003c
            public const int common_google_play_services_wear_update_text = 2131820604;
            
            // aapt resource value: 0x7f12003d
            public const int common_open_on_phone = 2131820605;
            
            // aapt resource value: 0x7f12003e
            public const int common_signin_button_text = 2131820606;
            
            // aapt resource value: 0x7f12003f
            public const int common_signin_button_text_long = 2131820607;
            
            // aapt resource value: 0x7f120040
            public const int default_web_client_id = 2131820608;
            
            // aapt resource value: 0x7f120041
            public const int fab_transformation_scrim_behavior = 2131820609;
            
            // aapt resource value: 0x7f120042
            public const int fab_transformation_sheet_behavior = 2131820610;
            
            // aapt resource value: 0x7f120043
            public const int fcm_fallback_notification_channel_label = 2131820611;
            
            // aapt resource value: 0x7f120044
            public const int firebase_database_url = 2131820612;
            
            // aapt resource value: 0x7f120045
            public const int gcm_defaultSenderId = 2131820613;
            
            // aapt resource value: 0x7f120046
            public const int google_api_key = 2131820614;
            
            // aapt resource value: 0x7f120047
            public const int google_app_id = 2131820615;
            
            // aapt resource value: 0x7f120048
            public const int google_crash_reporting_api_key = 2131820616;
            
            // aapt resource value: 0x7f120049
            public const int google_storage_bucket = 2131820617;
            
            // aapt resource value: 0x7f120001
            public const int Hello = 2131820545;
            
            // aapt resource value: 0x7f12004a
            public const int hide_bottom_view_on_scroll_behavior = 2131820618;
            
            // aapt resource value: 0x7f12004b
            public const int library_name = 2131820619;
            
            // aapt resource value: 0x7f12004c
            public const int mtrl_chip_close_icon_content_description = 2131820620;
            
            // aapt resource value: 0x7f12004d
            public const int password_toggle_content_description = 2131820621;
            
            // aapt resource value: 0x7f12004e
            public const int path_password_eye = 2131820622;
            
            // aapt resource value: 0x7f12004f
            public const int path_password_eye_mask_strike_through = 2131820623;
            
            // aapt resource value: 0x7f120050
            public const int path_password_eye_mask_visible = 2131820624;
            
            // aapt resource value: 0x7f120051
            public const int path_password_strike_through = 2131820625;
            
            // aapt resource value: 0x7f120052
            public const int search_menu_title = 2131820626;
            
            // aapt resource value: 0x7f120053
            public const int status_bar_notification_info_overflow = 2131820627;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
    }
}
#pragma warning restore 1591
