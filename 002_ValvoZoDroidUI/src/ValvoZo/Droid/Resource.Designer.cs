#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesigner("ValvoZo.Droid.Resource", IsApplication = true)]

namespace ValvoZo.Droid {
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131230726;
			
			public const int abc_action_bar_item_background_material = 2131230727;
			
			public const int abc_btn_borderless_material = 2131230728;
			
			public const int abc_btn_check_material = 2131230729;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131230730;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131230731;
			
			public const int abc_btn_colored_material = 2131230732;
			
			public const int abc_btn_default_mtrl_shape = 2131230733;
			
			public const int abc_btn_radio_material = 2131230734;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230735;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230736;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230737;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230738;
			
			public const int abc_cab_background_internal_bg = 2131230739;
			
			public const int abc_cab_background_top_material = 2131230740;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131230741;
			
			public const int abc_control_background_material = 2131230742;
			
			public const int abc_dialog_material_background = 2131230743;
			
			public const int abc_edit_text_material = 2131230744;
			
			public const int abc_ic_ab_back_material = 2131230745;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230746;
			
			public const int abc_ic_clear_material = 2131230747;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230748;
			
			public const int abc_ic_go_search_api_material = 2131230749;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230750;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230751;
			
			public const int abc_ic_menu_overflow_material = 2131230752;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230753;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230754;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131230755;
			
			public const int abc_ic_search_api_material = 2131230756;
			
			public const int abc_ic_star_black_16dp = 2131230757;
			
			public const int abc_ic_star_black_36dp = 2131230758;
			
			public const int abc_ic_star_black_48dp = 2131230759;
			
			public const int abc_ic_star_half_black_16dp = 2131230760;
			
			public const int abc_ic_star_half_black_36dp = 2131230761;
			
			public const int abc_ic_star_half_black_48dp = 2131230762;
			
			public const int abc_ic_voice_search_api_material = 2131230763;
			
			public const int abc_item_background_holo_dark = 2131230764;
			
			public const int abc_item_background_holo_light = 2131230765;
			
			public const int abc_list_divider_material = 2131230766;
			
			public const int abc_list_divider_mtrl_alpha = 2131230767;
			
			public const int abc_list_focused_holo = 2131230768;
			
			public const int abc_list_longpressed_holo = 2131230769;
			
			public const int abc_list_pressed_holo_dark = 2131230770;
			
			public const int abc_list_pressed_holo_light = 2131230771;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131230772;
			
			public const int abc_list_selector_background_transition_holo_light = 2131230773;
			
			public const int abc_list_selector_disabled_holo_dark = 2131230774;
			
			public const int abc_list_selector_disabled_holo_light = 2131230775;
			
			public const int abc_list_selector_holo_dark = 2131230776;
			
			public const int abc_list_selector_holo_light = 2131230777;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230778;
			
			public const int abc_popup_background_mtrl_mult = 2131230779;
			
			public const int abc_ratingbar_indicator_material = 2131230780;
			
			public const int abc_ratingbar_material = 2131230781;
			
			public const int abc_ratingbar_small_material = 2131230782;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230783;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230784;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230785;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131230786;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131230787;
			
			public const int abc_seekbar_thumb_material = 2131230788;
			
			public const int abc_seekbar_tick_mark_material = 2131230789;
			
			public const int abc_seekbar_track_material = 2131230790;
			
			public const int abc_spinner_mtrl_am_alpha = 2131230791;
			
			public const int abc_spinner_textfield_background_material = 2131230792;
			
			public const int abc_switch_thumb_material = 2131230793;
			
			public const int abc_switch_track_mtrl_alpha = 2131230794;
			
			public const int abc_tab_indicator_material = 2131230795;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131230796;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131230804;
			
			public const int abc_textfield_default_mtrl_alpha = 2131230805;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230806;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131230807;
			
			public const int abc_textfield_search_material = 2131230808;
			
			public const int abc_text_cursor_material = 2131230797;
			
			public const int abc_text_select_handle_left_mtrl_dark = 2131230798;
			
			public const int abc_text_select_handle_left_mtrl_light = 2131230799;
			
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230800;
			
			public const int abc_text_select_handle_middle_mtrl_light = 2131230801;
			
			public const int abc_text_select_handle_right_mtrl_dark = 2131230802;
			
			public const int abc_text_select_handle_right_mtrl_light = 2131230803;
			
			public const int abc_vector_test = 2131230809;
			
			public const int account = 2131230810;
			
			public const int assessment_requested_shape = 2131230811;
			
			public const int assignements_header_background = 2131230812;
			
			public const int assignements_header_background_direct_team = 2131230813;
			
			public const int avd_hide_password = 2131230814;
			
			public const int avd_show_password = 2131230815;
			
			public const int background_account_development_job = 2131230817;
			
			public const int background_add_value_item_right = 2131230818;
			
			public const int background_add_value_item_selected = 2131230819;
			
			public const int background_add_value_item_unselected = 2131230820;
			
			public const int background_large_stroke_blue_button = 2131230821;
			
			public const int background_no_network = 2131230822;
			
			public const int background_notification_filter_selected = 2131230823;
			
			public const int background_notification_filter_unselected = 2131230824;
			
			public const int background_notification_row_category = 2131230825;
			
			public const int background_objective_learning_logo = 2131230826;
			
			public const int background_rounded_full_button = 2131230827;
			
			public const int background_rounded_full_button_disclamer = 2131230828;
			
			public const int background_rounded_full_gray_button = 2131230829;
			
			public const int background_rounded_stroke_blue_button = 2131230830;
			public const int background_rounded_stroke_blue_solid_white_button = 2131230831;
			
			public const int background_rounded_stroke_container = 2131230832;
			public const int background_rounded_stroke_red_button = 2131230833;
			public const int background_rounded_stroke_red_solid_white_button = 2131230834;
			public const int background_rounded_stroke_transparent_solid_white_button = 2131230835;
			
			public const int background_saved_document = 2131230836;
			
			public const int background_stroke_button = 2131230837;
			
			public const int background_stroke_photo = 2131230838;
			
			public const int background_toast = 2131230839;
			
			public const int background_under_maintenance_small = 2131230840;
			
			public const int back_icon = 2131230816;
			
			public const int btn_footer = 2131230841;
			
			public const int circular_progress_bar = 2131230842;
			
			public const int circular_shape = 2131230843;
			
			public const int close = 2131230844;
			
			public const int common_full_open_on_phone = 2131230845;
			
			public const int common_google_signin_btn_icon_dark = 2131230846;
			
			public const int common_google_signin_btn_icon_dark_focused = 2131230847;
			
			public const int common_google_signin_btn_icon_dark_normal = 2131230848;
			public const int common_google_signin_btn_icon_dark_normal_background = 2131230849;
			
			public const int common_google_signin_btn_icon_disabled = 2131230850;
			public const int common_google_signin_btn_icon_light = 2131230851;
			public const int common_google_signin_btn_icon_light_focused = 2131230852;
			public const int common_google_signin_btn_icon_light_normal = 2131230853;
			public const int common_google_signin_btn_icon_light_normal_background = 2131230854;
			public const int common_google_signin_btn_text_dark = 2131230855;
			
			public const int common_google_signin_btn_text_dark_focused = 2131230856;
			
			public const int common_google_signin_btn_text_dark_normal = 2131230857;
			public const int common_google_signin_btn_text_dark_normal_background = 2131230858;
			public const int common_google_signin_btn_text_disabled = 2131230859;
			public const int common_google_signin_btn_text_light = 2131230860;
			
			public const int common_google_signin_btn_text_light_focused = 2131230861;
			public const int common_google_signin_btn_text_light_normal = 2131230862;
			public const int common_google_signin_btn_text_light_normal_background = 2131230863;
			
			public const int cross_grey_close = 2131230864;
			
			public const int cross_icon = 2131230865;
			
			public const int default_avatar = 2131230866;
			
			public const int default_picture_search = 2131230867;
			
			public const int design_bottom_navigation_item_background = 2131230868;
			
			public const int design_fab_background = 2131230869;
			
			public const int design_ic_visibility = 2131230870;
			public const int design_ic_visibility_off = 2131230871;
			public const int design_password_eye = 2131230872;
			
			public const int design_snackbar_background = 2131230873;
			
			public const int development_header_background = 2131230874;
			
			public const int dialog_background = 2131230875;
			
			public const int dialog_edit_objective_cancel_background = 2131230876;
			
			public const int dialog_edit_objective_delete_background = 2131230877;
			
			public const int dialog_update_version_background = 2131230878;
			public const int dialog_update_version_button = 2131230879;
			
			public const int direct_team_development_header_background = 2131230880;
			public const int down_arrow_icon = 2131230881;
			
			public const int feedback_header_background = 2131230882;
			public const int feedback_icon = 2131230883;
			
			public const int filled_circle = 2131230884;
			
			public const int fingerprint_white = 2131230885;
			
			public const int gif_loader = 2131230886;
			
			public const int googleg_disabled_color_18 = 2131230887;
			public const int googleg_standard_color_18 = 2131230888;
			
			public const int ic_assignment_fill = 2131230889;
			public const int ic_assignment_outline = 2131230890;
			
			public const int ic_attachment = 2131230891;
			
			public const int ic_back = 2131230892;
			
			public const int ic_badge_save_filled_without_background = 2131230893;
			
			public const int ic_blue_attachment = 2131230894;
			
			public const int ic_blue_feedback = 2131230895;
			
			public const int ic_business_objective = 2131230896;
			
			public const int ic_calendar = 2131230897;
			
			public const int ic_check = 2131230898;
			
			public const int ic_close = 2131230899;
			
			public const int ic_close_two = 2131230900;
			
			public const int ic_close_with_background = 2131230901;
			
			public const int ic_cross_red = 2131230902;
			
			public const int ic_development_fill = 2131230903;
			
			public const int ic_development_outline = 2131230904;
			
			public const int ic_diamond_blue = 2131230905;
			
			public const int ic_diamond_green = 2131230906;
			
			public const int ic_diamond_purple = 2131230907;
			
			public const int ic_feedback_fill = 2131230908;
			
			public const int ic_feedback_outline = 2131230909;
			
			public const int ic_filter = 2131230910;
			
			public const int ic_folder = 2131230911;
			
			public const int ic_header_business_objective = 2131230912;
			
			public const int ic_header_learning = 2131230913;
			
			public const int ic_hr_certified = 2131230914;
			
			public const int ic_message = 2131230915;
			
			public const int ic_more = 2131230916;
			
			public const int ic_mtrl_chip_checked_black = 2131230917;
			public const int ic_mtrl_chip_checked_circle = 2131230918;
			public const int ic_mtrl_chip_close_circle = 2131230919;
			public const int ic_no_pic = 2131230920;
			
			public const int ic_objectives = 2131230921;
			
			public const int ic_other_notif = 2131230922;
			public const int ic_other_notif_detail = 2131230923;
			public const int ic_plus = 2131230924;
			
			public const int ic_private = 2131230925;
			
			public const int ic_purple_star_empty = 2131230926;
			public const int ic_purple_star_full = 2131230927;
			public const int ic_save_learning = 2131230928;
			public const int ic_saved_document = 2131230929;
			public const int ic_search_badge = 2131230930;
			public const int ic_search_badge_fill = 2131230931;
			public const int ic_search_docs = 2131230932;
			public const int ic_search_learnings = 2131230933;
			public const int ic_search_video = 2131230934;
			public const int ic_search_website = 2131230935;
			
			public const int ic_share = 2131230936;
			public const int ic_sort = 2131230937;
			
			public const int ic_star = 2131230938;
			
			public const int ic_tag = 2131230939;
			
			public const int ic_target = 2131230940;
			public const int ic_time = 2131230941;
			
			public const int ic_toast_error = 2131230942;
			public const int ic_toast_validation = 2131230943;
			public const int ic_user_icon = 2131230944;
			public const int ic_warning = 2131230945;
			public const int icon_accepted = 2131230946;
			public const int icon_account_development_doc = 2131230947;
			public const int icon_account_development_feedback = 2131230948;
			public const int icon_account_my_account_localisation = 2131230949;
			public const int icon_arrow_left_white = 2131230950;
			public const int icon_arrow_right = 2131230951;
			public const int icon_bottom_navbar = 2131230952;
			public const int icon_bottom_navbar_two = 2131230953;
			public const int icon_clock_orange = 2131230954;
			public const int icon_close = 2131230955;
			public const int icon_declined = 2131230956;
			public const int icon_logout = 2131230957;
			public const int icon_my_account_book = 2131230958;
			public const int icon_my_account_experience = 2131230959;
			public const int icon_my_account_feedback = 2131230960;
			public const int icon_my_account_rocket = 2131230961;
			public const int icon_my_account_save = 2131230962;
			public const int icon_navbar_account = 2131230963;
			public const int icon_navbar_fentavio = 2131230964;
			public const int icon_navbar_feedback = 2131230965;
			public const int icon_navbar_home = 2131230966;
			public const int icon_navbar_notif = 2131230967;
			public const int icon_navbar_search = 2131230968;
			public const int icon_send = 2131230969;
			public const int icon_target = 2131230970;
			public const int iconsMBlackLogOut = 2131230971;
			public const int iconsMBlackSettings = 2131230972;
			public const int iconsMBlueTask = 2131230973;
			public const int iconsMGreenDone = 2131230974;
			public const int iconsMRedDeleted = 2131230975;
			public const int illustration_no_notification = 2131230976;
			public const int illustration_no_objective = 2131230977;
			public const int illustration_no_project = 2131230978;
			public const int illustration_no_saved_document = 2131230979;
			public const int illustration_no_search = 2131230980;
			public const int img_account_my_account_background = 2131230981;
			public const int img_mask_photo = 2131230982;
			public const int info_icon = 2131230983;
			public const int latest_news_mask = 2131230984;
			public const int left_arrow = 2131230985;
			public const int loader_background = 2131230986;
			public const int login_background = 2131230987;
			public const int login_button = 2131230988;
			public const int logo = 2131230989;
			public const int lost_connect_background = 2131230990;
			public const int mask_news = 2131230991;
			public const int mtrl_snackbar_background = 2131230992;
			public const int mtrl_tabs_default_indicator = 2131230993;
			public const int navigation_empty_icon = 2131230994;
			public const int news_mask = 2131230995;
			public const int notification = 2131230997;
			public const int notification_action_background = 2131230998;
			public const int notification_bg = 2131230999;
			public const int notification_bg_low = 2131231000;
			public const int notification_bg_low_normal = 2131231001;
			public const int notification_bg_low_pressed = 2131231002;
			public const int notification_bg_normal = 2131231003;
			public const int notification_bg_normal_pressed = 2131231004;
			public const int notification_gray = 2131231005;
			public const int notification_icon_background = 2131231006;
			public const int notification_row_circle = 2131231007;
			public const int notification_shape = 2131231008;
			public const int notification_shape_orange = 2131231009;
			public const int notification_template_icon_bg = 2131231010;
			public const int notification_template_icon_low_bg = 2131231011;
			public const int notification_tile_bg = 2131231012;
			public const int notify_panel_notification_icon_bg = 2131231013;
			public const int no_network_icon = 2131230996;
			public const int options_row_circle = 2131231014;
			public const int plus_icon = 2131231015;
			public const int progressbar_custom_blue = 2131231016;
			public const int project_icon_background = 2131231017;
			public const int rating_high = 2131231018;
			public const int rating_low = 2131231019;
			public const int rating_medium = 2131231020;
			public const int request_assessment_button = 2131231021;
			public const int search_job = 2131231022;
			public const int shape_header_icon = 2131231023;
			public const int shape_header_icon_border = 2131231024;
			public const int shape_header_icon_direct_team_development = 2131231025;
			public const int shape_header_icon_direct_team_feedback = 2131231026;
			public const int spinner_background = 2131231027;
			public const int splashscreen = 2131231028;
			public const int sqare_filled = 2131231029;
			public const int test_image = 2131231030;
			public const int token_success_bottom_image = 2131231031;
			public const int token_success_icon = 2131231032;
			public const int token_success_top_image = 2131231033;
			public const int token_top_image = 2131231034;
			public const int tooltip_frame_dark = 2131231035;
			public const int tooltip_frame_light = 2131231036;
			public const int top_news_row_background = 2131231037;
			public const int EmptyTeamLogo = 2131231038;
			public const int HeaderPicMobile = 2131231039;
			public const int RoundedBackground = 2131231040;
			public const int RoundedBackgroundDisable = 2131231041;
			public const int SearchButton = 2131231042;
			public const int SearchButtonDisabled = 2131231043;
			public const int account_header = 2131231044;
			public const int avatar_user = 2131231045;
			public const int back_my_info_container = 2131231046;
			public const int blue_background = 2131231047;
			public const int btn_disable_big = 2131231048;
			public const int btn_shape_rounded_only = 2131231049;
			public const int capImageBottom = 2131231050;
			public const int capImageTop = 2131231051;
			public const int capTitle = 2131231052;
			public const int defaut_portrait = 2131231053;
			public const int development_value_not_selected_container_shape = 2131231054;
			public const int development_value_selected_container_shape = 2131231055;
			public const int gray_background = 2131231056;
			public const int home_news_tag = 2131231057;
			public const int ic_playlist_privaty = 2131231058;
			public const int ic_playlist_shared = 2131231059;
			public const int icon_no_answer_empty = 2131231060;
			public const int illu_engeneers = 2131231061;
			public const int orientation_rating_bar_rating_1 = 2131231062;
			public const int orientation_rating_bar_rating_2 = 2131231063;
			public const int orientation_rating_bar_rating_3 = 2131231064;
			public const int pink_button_disable = 2131231065;
			public const int pink_button_enable = 2131231066;
			public const int ripple_button_disable = 2131231067;
			public const int ripple_button_sign_up = 2131231068;
			public const int rounded_dark_blue_button = 2131231069;
			public const int rounded_very_light_blue_button = 2131231070;
			public const int shape_edittext_round_solid_login_grey = 2131231071;
			public const int shape_step_number_round_solid = 2131231072;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Font {
			
			// aapt resource value: 0x7f090000
			public const int perform_custom_font_family = 2131296256;
			public const int ubuntubold = 2131296257;
			public const int ubuntubolditalic = 2131296258;
			public const int ubuntuitalic = 2131296259;
			public const int ubuntulight = 2131296260;
			public const int ubuntulightitalic = 2131296261;
			public const int ubuntumedium = 2131296262;
			public const int ubuntumediumitalic = 2131296263;
			public const int ubunturegular = 2131296264;
			public const int ubunturegularindie = 2131296265;
			public const int Lato_Black = 2131296266;
			public const int Lato_Regular = 2131296267;
			public const int cgsans_bold = 2131296268;
			public const int cgsans_regular = 2131296269;
			public const int metropolis_bold = 2131296270;
			public const int metropolis_regular = 2131296271;
			public const int montserrat_light = 2131296272;
			public const int montserrat_regular_400 = 2131296273;
			public const int montserrat_semi_bold = 2131296274;
			public const int nunito_sans_extrabold = 2131296275;
			public const int openSansRegular = 2131296276;
			public const int roboto_medium = 2131296277;
			public const int roboto_regular = 2131296278;
			
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
		
		public partial class Color {
			
			public const int account_background_color_top = 2131099648;
			public const int account_tab = 2131099649;
			public const int action_saved = 2131099650;
			public const int app_blue = 2131099651;
			public const int colorPrimary = 2131099652;
			public const int colorPrimaryLight = 2131099653;
			public const int colorText = 2131099654;
			public const int colorTextDisable = 2131099655;
			public const int crimson_red = 2131099656;
			public const int darkGrey = 2131099657;
			public const int grayTextColor = 2131099658;
			public const int grey = 2131099659;
			public const int grey_40_color = 2131099660;
			public const int grey_500 = 2131099661;
			public const int greyishBrown = 2131099662;
			public const int lightBlue = 2131099663;
			public const int newOceanBlue = 2131099664;
			public const int paleGray = 2131099665;
			public const int primaryColor = 2131099666;
			public const int primary_deep_grey = 2131099667;
			public const int primary_pink = 2131099668;
			public const int primary_soft_grey = 2131099669;
			public const int purpleGray = 2131099670;
			public const int red_20_color = 2131099671;
			public const int red_title_text_color = 2131099672;
			public const int solitude = 2131099673;
			public const int theme_disable_text_color = 2131099674;
			public const int tornado_1000 = 2131099675;
			public const int uiGreen = 2131099676;
			public const int warning = 2131099677;
			public const int waterBlueTwo = 2131099678;
			public const int whiteThree = 2131099679;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Style {
			
			public const int NoInternetConnectionDialog = 2131886080;
			public const int popUpMenuStyle = 2131886081;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
