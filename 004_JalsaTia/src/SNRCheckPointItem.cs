/*
 * Moves a red and blue image pair across a square region at a fixed speed and makes one of the
 * pair blink. Start places the pair, picks a random blink interval and, for users with IsShow
 * equal to 1, assigns polarized materials. SetIsHideRed picks which colour stays hidden, and
 * changeImgActive toggles the other one whenever Update's timer reaches the interval.
 */
using JalsaTia.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 信噪比检测 点
/// </summary>
public class SNRCheckPointItem : MonoBehaviour
{
    /// <summary>
    /// This vector is not normalized, so its length scales the speed set by SPEED.
    /// </summary>
    private Vector3 moveDirection = Vector3.up;

    private const float SPEED = 5f;
    /// <summary>
    /// Half the side of the square in local units: the point wraps when x or y leaves the range
    /// -300 to 300.
    /// </summary>
    private const int BOX_SIDE = 300;

    public bool IsPause
    {
        get { return isPause; }
        set { isPause = value; }
    }

    private bool isMax;

    private float cdTime;

    //圆环闪烁间隔时间
    private float cd = 0.5f;
    //红
    private Transform red;
    //蓝
    private Transform blue;
    private Vector3 curPos;

    private bool isPause;

    /// <summary>
    /// 单片
    /// </summary>
    public Material SingleMaterial;

    /// <summary>
    /// 双片
    /// </summary>
    public Material DoubleMaterial;

    private bool mIsHideRed = false;//是否隐藏红色


    void Start()
    {
        // Starting the timer at a random value between 0 and 1 staggers the first toggle between
        // instances.
        cdTime = Random.Range(0, 1f);

        red = transform.Find("red");
        blue = transform.Find("blue");
        
        if (UserManager.Instance.UserPermission.IsShow == 1)//具有计算力
        {
            SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
            DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));

            // Polarizedtype 0 gives red the single material and blue the double material; any
            // other value swaps them, so the two images never share a material.
            red.GetComponent<Image>().material = UserManager.Instance.Polarizedtype == 0 ? 
                SingleMaterial : DoubleMaterial;//UserManager.Instance.Polarizedtype 偏振类型，0单，1双
            blue.GetComponent<Image>().material = UserManager.Instance.Polarizedtype == 0 ?
                    DoubleMaterial : SingleMaterial;
        }

        //红蓝距离  0.5~4
        float dis = Random.Range(0.5f, 4f);

        //闪烁速率  0.5-0.25
        cd = Random.Range(0.25f, 0.5f);

        // Red sits at -dis and blue at +dis, so the gap between them is twice dis, from 1 to 8
        // units.
        red.localPosition = new Vector3(-1 * dis, 0, 0);
        blue.localPosition = new Vector3(dis, 0, 0);
    }

    public void SetIsMax(bool max)
    {
        isMax = max;
    }

    public void SetMoveDirection(Vector3 dir)
    {
        moveDirection = dir;
    }
    
    /// <summary>
    /// 设置是否隐藏红色
    /// </summary>
    /// <param name="isHide"></param>
    public void SetIsHideRed(bool isHide)
    {
        mIsHideRed = isHide;

        // The children are looked up here too, so this call works even if Start has not run yet.
        red = transform.Find("red");
        blue = transform.Find("blue");

        red.gameObject.SetActive(!mIsHideRed);
        blue.gameObject.SetActive(mIsHideRed);

    }

    /// <summary>
    /// 转换红蓝 显隐
    /// </summary>
    private void changeImgActive()
    {
        // The hidden colour is forced off and only the other colour toggles on each interval.
        if (mIsHideRed)//红蓝显示与否
        {
            red.gameObject.SetActive(!mIsHideRed);
            blue.gameObject.SetActive(!blue.gameObject.activeSelf);
        }
        else
        {
            red.gameObject.SetActive(!red.gameObject.activeSelf);
            blue.gameObject.SetActive(mIsHideRed);
        }
    }


    private void Update()
    {
        // Pausing or a zero time scale stops both blinking and movement.
        if (Time.timeScale == 0 || IsPause) return;

        cdTime += Time.deltaTime;
        if (cdTime >= cd)
        {
            changeImgActive();
            cdTime = 0;
        }

        // Translate with no Space argument moves along the object's own axes.
        transform.Translate(moveDirection * SPEED * Time.deltaTime);

        curPos = transform.localPosition;
        // A point that leaves the square reappears on the opposite edge. For example, x = 301
        // becomes -300 while y is kept, and z is reset to 0.
        if (curPos.x < -1 * BOX_SIDE || curPos.x > BOX_SIDE || curPos.y > BOX_SIDE ||
            curPos.y < -1 * BOX_SIDE)
        {
            if (curPos.x < -1 * BOX_SIDE)
            {
                curPos = new Vector3(BOX_SIDE, curPos.y, 0);
            }

            if (curPos.x > BOX_SIDE)
            {
                curPos = new Vector3(-1 * BOX_SIDE, curPos.y, 0);
            }

            if (curPos.y > BOX_SIDE)
            {
                curPos = new Vector3(curPos.x, -1 * BOX_SIDE, 0);
            }

            if (curPos.y < -1 * BOX_SIDE)
            {
                curPos = new Vector3(curPos.x, BOX_SIDE, 0);
            }

            transform.localPosition = curPos;
        }
    }
}
