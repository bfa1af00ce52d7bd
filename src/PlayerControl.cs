/*
 * Sets up the player for its scene and reacts to road blocks. Init, run from Start, hides the
 * scene-specific objects. In game it turns on auto-run and takes the blood loss rate from the
 * level data; elsewhere it applies the garage textures. OnTriggerEnterRoad gains blood on
 * right-state blocks and swaps the clothes and hat textures when the block's color ID changes. On
 * any other block it loses blood.
 */
using UnityEngine;
using DG.Tweening;
using DarkTonic.MasterAudio;
using FluffyUnderware.Curvy;

//人物控制

public class PlayerControl : CharactorInfo
{
    public InScene inScene;
    public CharactorControl characterController;
    public CharactorInput charactorInput;
    public Animator animator;
    public GameObject[] decorateSceneHideObj;
    public GameObject[] inGameSceneHideObj;

    public GameObject Rail_Decotate;
    public Material clothesMaterial;
    public Texture garageClothesTexture;

    public Material hatMaterial;
    public Texture garagehatTexture;

    public GameObject dieParticle;
    public Transform dieparticlePosition;

    /// <summary>
    /// Fixed blood gained per right-state block.
    /// </summary>
    private float OneRoadBlockAddBlood = 5;
    /// <summary>
    /// Default loss per wrong block; in game Init replaces it with the level's decreaseBloodSpeed.
    /// </summary>
    private float OneRoadBlockDecreaseBlood = 2;

    /// <summary>
    /// Starts at -1 so the first right-state block whose ID differs sets the textures.
    /// </summary>
    int nowColorID = -1;
    void Start()
    {
        Init();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        if (inScene == InScene.InGame)
        {
            for (int i = 0; i < inGameSceneHideObj.Length; i++)
            {
                inGameSceneHideObj[i].SetActive(false);
            }
            charactorInput.autoRun = true;
            OneRoadBlockDecreaseBlood = GameRule.singe.levelData.decreaseBloodSpeed;
        }
        else
        {

            // Only the body texture is checked; the hat texture is passed even if it is
            // unassigned.
            if (garageClothesTexture)
            {
                SetClothesColor(garageClothesTexture, garagehatTexture);
            }
            for (int i = 0; i < decorateSceneHideObj.Length; i++)
            {
                decorateSceneHideObj[i].SetActive(false);
            }
        }
        FreshView(1f);
    }
    /// <summary>
    /// 刷新血量
    /// </summary>
    public override void FreshBlood(float _addBlood = 1)
    {
        base.FreshBlood(_addBlood);
    }
    void OnTriggerEnterRoad(Collider other)
    {
        BlockMesh blockMesh = other.GetComponent<BlockMesh>();
        if (blockMesh.nowState == BlockMeshState.right)
        {
            FreshBlood(OneRoadBlockAddBlood);
            // For right-state blocks with IDs 2, 2, 3, the textures are set twice.
            if (nowColorID != blockMesh.colorInfo.ID)
            {
                nowColorID = blockMesh.colorInfo.ID;
                SetClothesColor(blockMesh.colorInfo.playerBodyTexture, blockMesh.colorInfo.playerHatTexture);
            }
        }
        else
        {
            // Loss is passed as a negative amount.
            FreshBlood(-OneRoadBlockDecreaseBlood);
        }
    }
    /// <summary>
    /// 开始跳跃处理
    /// </summary>
    public void StartJump()
    {
        MasterAudio.PlaySound("Jump", 1f, null, 0.1f);
    }


    public static int material_Texture
    {
        get
        {
            return Shader.PropertyToID("_MainTex");
        }
    }
    /// <summary>
    /// 设置衣服的贴图
    /// </summary>
    public void SetClothesColor(Texture _bodyTexture, Texture _hatTexture)
    {
        // Each material is updated only if it is assigned, independently of the other.
        if (clothesMaterial != null)
        {
            clothesMaterial.SetTexture(material_Texture, _bodyTexture);
        }
        if (hatMaterial != null)
        {
            hatMaterial.SetTexture(material_Texture, _hatTexture);
        }
    }
    public void PlayDie()
    {
        GameObject particle = Instantiate(dieParticle, dieparticlePosition.position, dieparticlePosition.rotation);
        // Activated explicitly so the copy shows even when dieParticle is kept inactive.
        particle.SetActive(true);
    }
}
