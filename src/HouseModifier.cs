/*
 * Resizes and retextures a house scene from the player's house size. ScaleHouse reads the size
 * once, then stretches and places the side, front and back walls, the floor and the hall around
 * the local origin, with houseSize.x as the width along X and houseSize.y as the depth along Z.
 * The two texture methods look up a house texture by id and swap it onto the floor or onto the
 * main walls.
 */
using UnityEngine;


public class HouseModifier : MonoBehaviour {

    [SerializeField]
    private Transform wallRight;
    [SerializeField]
    private Transform wallLeft;
    [SerializeField]
    private Transform wallFront;
    [SerializeField]
    private Transform floor;
    [SerializeField]
    private Transform hall;

    [SerializeField]
    private Transform wallBackRight;
    [SerializeField]
    private Transform wallBackLeft;


    public void ScaleHouse()
    {
        Vector2 houseSize = Managers.Player.GetHouseSize(); 

        ScaleRightWall(houseSize);   
        ScaleLeftWall(houseSize);
        ScaleFrontWall(houseSize);

        ScaleRightBackWall(houseSize);
        ScaleLeftBackWall(houseSize);


        // The floor is scaled to a tenth of the house size on X and Z (a 10x8 house gives (1, 1,
        // 0.8)), and the texture scale set below tiles its texture houseSize.x by houseSize.y
        // times.
        floor.localScale = new Vector3(houseSize.x * 0.1f, 1, houseSize.y * 0.1f);
        // The hall sits one unit past the back edge at z = -depth/2 - 1, so a depth of 8 puts it
        // at z = -5.
        hall.localPosition = new Vector3(0, -1.05f, -houseSize.y * 0.5f - 1);
        floor.GetComponent<Renderer>().material.mainTextureScale = houseSize;
    }

    public void ApplyFloorTexture(int floorTextureId)
    {
        Texture texture = UIManagers.Sprites.GetHouseTexture(floorTextureId);
        floor.GetComponent<Renderer>().material.mainTexture = texture;
    }

    public void ApplyWallsTexture(int wallTextureId)
    {
        Texture texture = UIManagers.Sprites.GetHouseTexture(wallTextureId);

        // Only the right, left and front walls are retextured; the two back wall pieces keep their
        // material.
        wallRight.GetComponent<Renderer>().material.mainTexture = texture;
        wallLeft.GetComponent<Renderer>().material.mainTexture = texture;
        wallFront.GetComponent<Renderer>().material.mainTexture = texture;
    }

    private void ScaleRightWall(Vector2 houseSize)
    {
        // Side walls are as long as the house depth and sit at x = ±width/2, so a 10-wide house
        // puts them at x = 5 and x = -5.
        wallRight.localScale = new Vector3(houseSize.y, 2, 1);
        wallRight.localPosition = new Vector3(houseSize.x * 0.5f, 0, 0);
    }

    private void ScaleLeftWall(Vector2 houseSize)
    {
        wallLeft.localScale = new Vector3(houseSize.y, 2, 1);
        wallLeft.localPosition = new Vector3(-houseSize.x * 0.5f, 0, 0);
    }

    private void ScaleFrontWall(Vector2 houseSize)
    {
        wallFront.localScale = new Vector3(houseSize.x, 2, 1);
        wallFront.localPosition = new Vector3(0, 0, houseSize.y * 0.5f);
    }

    private void ScaleRightBackWall(Vector2 houseSize)
    {
        // The back wall is split into two pieces around a 2-unit gap centred on x = 0, each (width
        // - 2)/2 long; a width of 10 gives length 4, centred at x = 1 + 2 = 3, spanning x = 1 to
        // 5.
        var newLengthScale = (houseSize.x - 2) / 2;
        var newLengthPosition = houseSize.y / 2;

        wallBackRight.localScale = new Vector3(newLengthScale, 2, 0.1f);
        // The z offset of -0.05 is half the 0.1 thickness, so the piece sits just outside the back
        // edge.
        wallBackRight.localPosition = new Vector3(1 +  newLengthScale / 2, 0, -newLengthPosition - 0.05f);
    }

    private void ScaleLeftBackWall(Vector2 houseSize)
    {
        var newLengthScale = (houseSize.x - 2) / 2;
        var newLengthPosition = houseSize.y / 2;

        wallBackLeft.localScale = new Vector3(newLengthScale, 2, 0.1f);
        // Mirror of the right back piece; for width 10 it spans x = -1 to -5.
        wallBackLeft.localPosition = new Vector3(-1 - newLengthScale / 2, 0, -newLengthPosition - 0.05f);
    }
}
