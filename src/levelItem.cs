/*
 * Draws one level tile on the level map. Init stores the level data and number, then runs SetBg,
 * SetLock and SetSelected in that order to set the tile's look. ButtonClicked acts only on
 * unlocked levels. It shows the Go tween, shows or hides the DoubleAd tween based on isdouble,
 * broadcasts SetAllnotSelected and then highlights this tile.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using BRAVONIA.UI;


public class levelItem : MonoBehaviour {

    /// <summary>
    /// Set by Init. SetLock and ButtonClicked read it, so Init must run before either.
    /// </summary>
    private GDELevelDataData levelData;

    //自己在的地方
    private int index;

    public Sprite spritehead;
    //是否被选中会变化cube纹理
    public GameObject buttonMask;
    public GameObject lockIcon;
    public Image levelIcon;
    public Text levelText;
    public Image levelBg;
    public Image selectImg;
	public Image Star1;
	public Image Star2;
	public Image Diamond;

	public Sprite cubeselected;
	public Sprite cubeNotSelected;

	public Image reward;
	/// <summary>
	/// Font sizes that SetSelected applies to levelText.
	/// </summary>
	public int normalSize ;
	public int selectedSize ;
    
    public Image doubleImage;
    /// <summary>
    /// These two flags are read by SetBg during Init, so setting them later does not redraw the
    /// tile.
    /// </summary>
    public bool  isdouble;
    public bool  isreward;

	public string rewardpath;


    /// <summary>
    ///  初始化方块
    /// </summary>
    /// <param name="data"></param>
    /// <param name="levelindex"></param>
    public void Init(GDELevelDataData data, int levelindex)
    {
        this.levelData = data;
        index = levelindex;
        SetBg();
        SetLock();
        SetSelected();
    }


    /// <summary>
    /// 让关卡相应锁住样式
    /// </summary>
    public void SetLock()
    {
        // Unlocked levels show their number and stars. Locked ones show the mask, the lock icon
        // and the reward.
        if (levelData.isunlcok)
        {
            buttonMask.SetActive(false);
            lockIcon.SetActive(false);
            reward.gameObject.SetActive(false);
            levelText.gameObject.SetActive(true);
			// One star turns on Star1, two stars turn on Star1 and Star2, and three stars turn on
			// only Diamond. Zero or any other count shows none. These checks only turn icons on,
			// never off.
			if (levelData.nowStars == 1) {
				Star1.gameObject.SetActive (true);
			}
			if (levelData.nowStars == 2) {
				Star1.gameObject.SetActive (true);
				Star2.gameObject.SetActive (true);
			}
			if (levelData.nowStars == 3) {
				Diamond.gameObject.SetActive (true);
			}
            


        }
        else
        {
            buttonMask.SetActive(true);
            lockIcon.SetActive(true);
            reward.gameObject.SetActive(true);
            levelText.gameObject.SetActive(false);
        }
        
    }


    /// <summary>
    /// 关卡在地图中根据前后分别在左边或者右边样式
    /// </summary>
    public void SetBg()
    {
        if (index == 1)
        {
            levelBg.sprite = spritehead;
        }
        // Level 40 reuses the head sprite mirrored on x, so it faces the other way from level 1.
        if(index ==40)
        {
            levelBg.sprite = spritehead;
            levelBg.gameObject.transform.localScale = new Vector3(-1, 1, 1);
        }
        
       
        levelText.text = index.ToString();
        if(isdouble)
        {
            doubleImage.gameObject.SetActive(true);
        }
        if(isreward)
        {
            SetRewardImage();
        }

      


    }

    /// <summary>
    /// 设置被选中与不被选中纹理贴图的不同样式
    /// </summary>
    /// <param name="selected"></param>
    public void SetSelected(bool selected = false)
    {
        if (selected)
        {
            selectImg.gameObject.SetActive(true);
            levelIcon.sprite = cubeselected;
            // SetNativeSize resizes the icon to whichever sprite was just assigned.
            levelIcon.SetNativeSize();
            //字体大一点
            levelText.fontSize = selectedSize;

        }
        else
        {

            selectImg.gameObject.SetActive(false);
            levelIcon.sprite = cubeNotSelected;
            levelIcon.SetNativeSize();
            levelText.fontSize = normalSize;

            

        }
    }

    /// <summary>
    /// 被点击的函数
    /// </summary>
    public void ButtonClicked()
    {
        //只有当被解锁才可以出现发光
        if (levelData.isunlcok)
        {
            
            // Nothing happens for a locked level.
            if (isdouble)//提示是否出现双倍按钮
            {
               
                UITween.ShowTween("DoubleAd");
            }
			else
			{
				UITween.HideTween("DoubleAd");	
			}
			UITween.ShowTween("Go");
            //类似广播发送广播使背景图消失
            NotificationCenter.DefaultCenter.PostNotification(this, "SetAllnotSelected");

            // Posting SetAllnotSelected first means a handler that resets selection during the
            // post cannot undo this tile's highlight.
            SetSelected(true);
        }

    }
    public void SetRewardImage()
    {

        // The sprite is loaded from Resources on each call. If no scene4 sprite exists, the result
        // is null, and that null is assigned to reward.
        Sprite sprite = Resources.Load("scene4", typeof(Sprite)) as Sprite;
        if (reward != null)
        {
            reward.sprite = sprite;
        }
    } 
}
