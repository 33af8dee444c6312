/*
 * Sets the texture of a LineRenderer from an enemy colour, picking one of nine textures held by
 * ResourceReference.
 */
using UnityEngine;

public class CureLine : MonoBehaviour
{
    public LineRenderer line;

    // Start is called before the first frame update
    void Start()
    {
    }

    public void Func_设置颜色(Enemy.EnemyColor color)
    {
        // A colour without a case leaves the line's texture unchanged.
        switch (color)
        {
            case Enemy.EnemyColor.color1:
                SetTexture(ResourceReference.Instance.texture1);
                break;
            case Enemy.EnemyColor.color2:
                SetTexture(ResourceReference.Instance.texture2);
                break;
            case Enemy.EnemyColor.color3:
                SetTexture(ResourceReference.Instance.texture3);
                break;
            case Enemy.EnemyColor.color4:
                SetTexture(ResourceReference.Instance.texture4);
                break;
            case Enemy.EnemyColor.color5:
                SetTexture(ResourceReference.Instance.texture5);
                break;
            case Enemy.EnemyColor.color6:
                SetTexture(ResourceReference.Instance.texture6);
                break;
            case Enemy.EnemyColor.color7:
                SetTexture(ResourceReference.Instance.texture7);
                break;
            case Enemy.EnemyColor.color8:
                SetTexture(ResourceReference.Instance.texture8);
                break;
            case Enemy.EnemyColor.color9:
                SetTexture(ResourceReference.Instance.texture9);
                break;
        }
    }

    void SetTexture(Texture2D texture)
    {
        // A property block overrides _MainTex for this renderer only, without creating a material
        // instance. Reading the existing block first keeps any other overrides already on it.
        MaterialPropertyBlock matBlock = new MaterialPropertyBlock();
        line.GetPropertyBlock(matBlock);
        matBlock.SetTexture("_MainTex", texture);
        line.SetPropertyBlock(matBlock);
    }
}
