/*
 * Adds a toggleable overhead minimap camera to the scene of the player object. Releasing M the
 * first time a "Player"-tagged object exists builds an orthographic camera parented to it; later M
 * presses switch it on or off. Minus and Equals zoom it out and in.
 */
using BepInEx;
using System;
using UnityEngine;

namespace WelleLia
{
    [BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        public const string PLUGIN_GUID = "dorlalor.bepinex.weedshop3.WelleLia";
        public const string PLUGIN_NAME = "WelleLia";
        public const string PLUGIN_VERSION = "0.0.1";

        public GameObject player = null;
        public GameObject cameraObj = null;


        void Awake()
        {
            // Plugin startup logic
            Logger.LogInfo($"Plugin {PLUGIN_NAME} is loaded!");
        }

        void Update()
        {
            if (Input.GetKeyUp(KeyCode.M))
            {
                // The player is looked up again on every M press. If none exists, nothing is
                // built.
                player = GameObject.FindGameObjectWithTag("Player");
                // The camera is built on the first press with a player. Later presses toggle whether it is
                // active.
                if (!cameraObj && player)
                {
                    cameraObj = new GameObject();
                    cameraObj.AddComponent<Camera>();

                    cameraObj.transform.SetParent(player.transform);
                    cameraObj.transform.rotation = Quaternion.identity;
                    // An x angle of 90 points the camera straight down. The identity's y and z are
                    // 0, so the angles become (90, 0, 0).
                    cameraObj.transform.localEulerAngles = new Vector3(90, Quaternion.identity.y, Quaternion.identity.z);
                    // This sets world height 100 above the player. Because of the parent, the
                    // camera then follows the player's moves.
                    cameraObj.transform.position = new Vector3(player.transform.position.x, 100, player.transform.position.z);
                    Camera c = cameraObj.GetComponent<Camera>();
                    c.orthographic = true;
                    // This is half the view's height, so 40 shows 80 world units top to bottom.
                    c.orthographicSize = 40;
                    // The viewport starts 80% across and 67% up, so the view sits in the top-right
                    // corner.
                    c.rect = new Rect(0.8f, 0.67f, 1f, 1f);

                    // TerrainSM, Buildings, 나, 다른 사람 보임
                    c.cullingMask = LayerMask.GetMask("TerrainSM", "Buildings", "Character", "Subcharacter");

                    cameraObj.transform.SetParent(player.transform);
                }
                else if (cameraObj)
                {
                    // A hidden camera object still counts as present, so zoom keys keep working
                    // while it is off.
                    if (cameraObj.activeSelf)
                    {
                        cameraObj.SetActive(false);
                    }
                    else
                    {
                        cameraObj.SetActive(true);
                    }
                }
            }
            if (cameraObj && Input.GetKeyUp(KeyCode.Minus))
            {
                Camera c = cameraObj.GetComponent<Camera>();
                // The check comes before the add, so from 40 the size climbs 45, 50, … up to 250
                // and then stops.
                if (c.orthographicSize < 250)
                {
                    c.orthographicSize += 5;
                }
            }
            if (cameraObj && Input.GetKeyUp(KeyCode.Equals))
            {
                Camera c = cameraObj.GetComponent<Camera>();
                // Each press subtracts 5 while the size is still above 5, so starting from 40 the
                // steps are 40, 35, … 5, and the map always keeps a view.
                if (c.orthographicSize > 5)
                {
                    c.orthographicSize -= 5;
                }
            }
        }


    }
}
