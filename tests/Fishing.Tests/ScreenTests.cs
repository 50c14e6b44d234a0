using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    // Each test builds the objects a screen looks up, as its prefab would, then fires its buttons.
    public class ScreenTests
    {
        public ScreenTests()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory("screen").FullName;
            GameData.Load(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "FishPatches", "data.unity3d")));
            UserInfo.Instance.Load();
            if (PreStart.Instance == null)
                new GameObject("preStart").AddComponent<PreStart>();
        }

        // The component at path under root, made with its objects when missing.
        static T Put<T>(GameObject root, string path) where T : Component
        {
            Transform t = root.transform;
            foreach (string name in path.Split('/'))
            {
                Transform c = t.Find(name);
                if (c == null)
                {
                    c = new GameObject(name).transform;
                    c.parent = t;
                }
                t = c;
            }
            return t.GetComponent<T>() ?? t.gameObject.AddComponent<T>();
        }

        // An inactive view object, so its Awake runs only once the test has wired it.
        static T View<T>(out GameObject go) where T : Component
        {
            go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            return go.AddComponent<T>();
        }

        static void Click(Component button)
        {
            UICamera.Notify(button.gameObject, "OnClick", null);
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
                Engine.RunFrame();
        }

        [Fact]
        public void SettingsVolumeAndLanguageAreSaved()
        {
            ViewTiny_Settings settings = View<ViewTiny_Settings>(out GameObject go);
            settings.m_togBGMSound = Put<UIToggle>(go, "bg/bg2/BGMSound/tog");
            settings.m_SliderBGMSound = Put<UISlider>(go, "bg/bg2/BGMSound/slider");
            settings.m_togEffectSound = Put<UIToggle>(go, "bg/bg2/EffSound/tog");
            settings.m_SliderEffectSound = Put<UISlider>(go, "bg/bg2/EffSound/slider");
            settings.m_objViberTog = Put<UIToggle>(go, "bg/bg2/Vibe/tog");
            settings.m_btnClose = Put<UIButton>(go, "bg/btnClose");
            settings.m_btnYes = Put<UIButton>(go, "bg/bg3/btnYes");
            settings.Background = Put<Transform>(go, "bg/bg2/BGMSound/off").gameObject;
            settings.Background1 = Put<Transform>(go, "bg/bg2/EffSound/off").gameObject;
            settings.LanguageBtns = new UIButton[2];
            for (int i = 0; i < 2; i++)
            {
                settings.LanguageBtns[i] = Put<UIButton>(go, "bg/bg2/Language/btn" + i);
                Put<BoxCollider>(go, "bg/bg2/Language/btn" + i);
                Put<UISprite>(go, "bg/bg2/Language/btn" + i + "/Checkmark");
            }
            Put<UIInput>(go, "bg/bg2/InputCode");
            Put<UIButton>(go, "bg/bg2/InputCode/ExchangeButton");
            Put<UILabel>(go, "bg/bg2/UUID/Label");
            go.SetActive(true);

            ViewTiny_LanguageSettings language = View<ViewTiny_LanguageSettings>(out GameObject goLanguage);
            language.m_btnClose = Put<UIButton>(goLanguage, "bg/btnClose");
            language.m_btnYes = Put<UIButton>(goLanguage, "bg/bg3/btnYes");
            UIButton btnChinese = Put<UIButton>(goLanguage, "bg/bg2/ChineseBtn");
            Put<UIButton>(goLanguage, "bg/bg2/EnglishButton");
            goLanguage.SetActive(true);
            Frames(3);

            settings.m_SliderBGMSound.value = 0.4f;
            Click(btnChinese);
            Click(settings.m_btnClose);

            OptionInfo.ChangeVolumeBGM(100);
            OptionInfo.eLanguage = LANGUAGE_OPTION.ENGLISH;
            OptionInfo.LoadOptionData(false);
            Assert.Equal(40, OptionInfo.nVolumeBGM);
            Assert.Equal(LANGUAGE_OPTION.ZH_HANS, OptionInfo.eLanguage);
        }

        [Fact]
        public void BagItemPanelEquipsTheItem()
        {
            FishingItem rod = new FishingItem { m_strItemID = "Rod_02", m_iCount = 1, m_strAttr = string.Empty };
            UserInfo.Instance.AddItem_Enhance(rod);
            View<UI_Bag>(out GameObject goBag);
            goBag.SetActive(true);

            ViewInner_BagItemInfo info = View<ViewInner_BagItemInfo>(out GameObject go);
            info.m_goRodOptionParent = Put<Transform>(go, "bg/Attr").gameObject;
            UIButton[] buttons = new UIButton[7];
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i] = Put<UIButton>(go, "bg/btn" + i);
                Put<UILabel>(go, "bg/btn" + i + "/text");
            }
            info.m_btnBuyMore = buttons[0]; info.m_btnSell = buttons[1]; info.m_btnBuyCash = buttons[2]; info.m_btnBuyGold = buttons[3];
            info.m_btnEquipIt = buttons[4]; info.m_btnEquipYet = buttons[5]; info.m_btnGoChest = buttons[6];
            go.SetActive(true);

            info.m_data = new ShopItemData(BaseGameData.GetItemRod("Rod_02"));
            info.m_data.UpdateMyItem(rod);
            info.m_btnEquipIt.gameObject.SetActive(true);
            Click(info.m_btnEquipIt);

            Assert.Equal(rod.m_nItemUID, UserInfo.Data.m_equipment.m_nRodUID);
        }
    }
}
