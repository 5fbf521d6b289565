/*
 * Applies a color variant to a character model by addressing its child meshes one name at a time.
 * When status is -1, alt_pallet picks textures for the character, costume and color and stores two
 * textures in AllCameras.tex for the player. It then passes each mesh name, a body-part index and
 * a texture to Recolor. Recolor shows or hides that mesh by comparing the index with H, R or L,
 * then applies the status as a new texture, a tint, a shader swap or a transparent tint. Statuses
 * other than -1 leave each mesh's existing texture in place.
 */
using UnityEngine;

public class pallet : MonoBehaviour
{
    /// <summary>
    /// Only character_index 0 with costume_index 0, and character_index 1 with costume_index 0, do
    /// anything; any other combination returns without changes. H, R and L pick which indexed parts
    /// stay visible, and player only offsets the two AllCameras.tex writes.
    /// </summary>
    public static void alt_pallet(int H, int R, int L, GameObject ob, int character_index, int costume_index, int color_index, int player, int status)
    {
        if (character_index == 0)
        {
            if (costume_index == 0)
            {
                // HOLD is filled only when status is -1, so on other passes every B below is null.
                // Recolor reads TX only for STATUS -1, so those passes just reapply visibility and
                // the tint or shader.
                Texture[] HOLD = new Texture[12];
                if (status == -1)
                {
                    // The two slots written per player are 27 + player here and 35 + player in
                    // each color branch. Both writes happen only on the status -1 pass.
                    AllCameras.tex[27 + player] = (Texture)Resources.Load("gfx/SDMicon1");
                    
                    // Every branch fills HOLD[0..7] in the order the Recolor groups below read
                    // them: slot 0 for outfit and hands, 1 for eyes, 2 for hair, 3 and 4 for the
                    // two card meshes, 5 for the knife group, 6 for the face meshes and 7 for the
                    // mouth overlays.
                    if (color_index == 1)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/red1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye2");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair4");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku2");
                    }
                    else if (color_index == 2)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/green1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye3");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair2");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife1");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face2");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku3");
                    }
                    else if (color_index == 3)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/yellow1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye4");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair3");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku4");
                    }
                    else if (color_index == 4)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/orange1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye4");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair5");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku5");
                    }
                    else if (color_index == 5)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/pink1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye2");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair3");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku7");
                    }
                    else if (color_index == 6)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/white1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye6");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair1");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku6");
                    }
                    else if (color_index == 7)
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/black1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye5");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair2");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife2");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face3");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku8");
                    }
                    else
                    {
                         HOLD[0] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/blue1");
                         HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye1");
                         HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair1");
                         HOLD[3] = (Texture)Resources.Load("gfx/card5");
                         HOLD[4] = (Texture)Resources.Load("gfx/card3");
                         HOLD[5] = (Texture)Resources.Load("Models/Characters/GenMats/Knife1");
                         HOLD[6] = (Texture)Resources.Load("Models/Characters/Sakuya/MaidTextures/face1");
                         HOLD[7] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                         AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Saku1");
                    }  
                }
                // Slot 0 textures all eight outfit meshes, which use index -1 and so are always
                // shown, and the six hand meshes.
                Texture B = HOLD[0];
                pallet.Recolor(H, R, L, -1, "fixedsaku2:mid", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:ribbon", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:deets", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:skirout", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:skirtin", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku2:legs", B, ob, status);
				pallet.Recolor(H, R, L, -1, "fixedsaku:details", B, ob, status);
				pallet.Recolor(H, R, L, -1, "fixedsaku:apron", B, ob, status);

				// The right hands use indices 10..12, so only the one equal to R stays visible.
				// With R = 11, Rhand2 shows while Rhand1 and Rhand3 hide, and an R outside 10..12
				// hides all three.
				pallet.Recolor(H, R, L, 10, "Rhand1", B, ob, status);
				pallet.Recolor(H, R, L, 11, "Rhand2", B, ob, status);
				pallet.Recolor(H, R, L, 12, "Rhand3", B, ob, status);
				// The left hands work the same way on 20..22 against L.
				pallet.Recolor(H, R, L, 20, "Lhand1", B, ob, status);
                pallet.Recolor(H, R, L, 21, "Lhand2", B, ob, status);
                pallet.Recolor(H, R, L, 22, "Lhand3", B, ob, status);

				GameObject MoTail = GameObject.Find("fixedsaku:apron");
				
				// Eyes and the five hair meshes take slots 1 and 2 and use index -1, so they are
				// shown on every pass.
				B = HOLD[1];
                pallet.Recolor(H, R, L, -1, "fixedsaku:eyes", B, ob, status);
                B = HOLD[2];
                pallet.Recolor(H, R, L, -1, "fixedsaku:hairFront", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:hairBack", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:hairSide", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:hairSide2", B, ob, status);
                pallet.Recolor(H, R, L, -1, "fixedsaku:hairHead", B, ob, status);
                
                // The card slots 3 and 4 load the same two textures in every color branch. The
                // knife slot 5 alternates between two textures, with the second used for color 2
                // and the default.
                B = HOLD[3];
                pallet.Recolor(H, R, L, -1, "cards:mesh01", B, ob, status);
                B = HOLD[4];
                pallet.Recolor(H, R, L, -1, "cards:mesh06", B, ob, status);
                B = HOLD[5];
                pallet.Recolor(H, R, L, -1, "fixedsaku2:watch", B, ob, status);
                pallet.Recolor(H, R, L, -1, "otherweapons:mesh18", B, ob, status);
                pallet.Recolor(H, R, L, -1, "otherweapons:mesh04", B, ob, status);
                pallet.Recolor(H, R, L, -1, "blueknife1:mesh01", B, ob, status);
                pallet.Recolor(H, R, L, -1, "shortknife:mesh03", B, ob, status);

                // The eight face_Na meshes sit on head indices 0..7, so at most the one equal to H
                // is shown. H = 9 or H = -1 hides all of them.
                B = HOLD[6];
                pallet.Recolor(H, R, L, 0, "face_1a", B, ob, status);
                pallet.Recolor(H, R, L, 1, "face_2a", B, ob, status);
                pallet.Recolor(H, R, L, 2, "face_3a", B, ob, status);
                pallet.Recolor(H, R, L, 3, "face_4a", B, ob, status);
                pallet.Recolor(H, R, L, 4, "face_5a", B, ob, status);
                pallet.Recolor(H, R, L, 5, "face_6a", B, ob, status);
                pallet.Recolor(H, R, L, 6, "face_7a", B, ob, status);
                pallet.Recolor(H, R, L, 7, "face_8a", B, ob, status);

                // The mouth overlays exist only for indices 3, 4, 5 and 7 and reuse the indices of
                // face_4a, face_5a, face_6a and face_8a, so each appears with its face. With H =
                // 6, face_7a shows without an overlay.
                B = HOLD[7];
                pallet.Recolor(H, R, L, 3, "face_4b", B, ob, status);
                pallet.Recolor(H, R, L, 4, "face_5b", B, ob, status);
                pallet.Recolor(H, R, L, 5, "face_6b", B, ob, status);
                pallet.Recolor(H, R, L, 7, "face_8b", B, ob, status);
            }
        }

        // Unlike the first character, this one tests both indices in a single condition. Its color
        // branches set only HOLD[0] and the face slot, and the remaining slots are filled after
        // the chain.
        if (character_index == 1 && costume_index == 0)
        {
                Texture[] HOLD = new Texture[12];
                if (status == -1)
                {
					AllCameras.tex[27 + player] = (Texture)Resources.Load("gfx/PC9icon1");

                    // Color indices 0..13 each have a branch. Color 10 loads the same outfit
                    // texture as color 0 but gets its own face texture and, below, a different
                    // hairfront texture.
                    if (color_index == 0)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Red1");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim1");
                    }
                    else if (color_index == 1) 
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Blue4");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim2");
                    }
                    else if (color_index == 2)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Green1");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim3");
                    }
                    else if (color_index == 3)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Black2");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim4");
                    }
                    else if (color_index == 4)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Blue1");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim5");
                    }
                    else if (color_index == 5)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Red2");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim6");
                    }
                    else if (color_index == 6)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Green2");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim7");
                    }
                    else if (color_index == 7)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Blue2");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim8");
                    }
                    else if (color_index == 8)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Red3");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim9");
                    }
                    else if (color_index == 9)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Blue3");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim10");
                    }
                    else if (color_index == 10)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Red1");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim11");
                    }
                    else if (color_index == 11)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Black1");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim12");
                    }
                    else if (color_index == 12)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Red4");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim13");
                    }
                    else if (color_index == 13)
                    {
                        HOLD[0] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/Blue5");
                		AllCameras.tex[35 + player] = (Texture)Resources.Load("gfx/face Reim14");
                    }
                    // Slots 1..6 are set once after the chain, so every color shares them; only
                    // slot 3 depends on color_index.
                    HOLD[1] = (Texture)Resources.Load("Models/Characters/GenMats/Eye2");
                    HOLD[2] = (Texture)Resources.Load("Models/Characters/GenMats/Hair2");
                    if (color_index == 10) {
                        HOLD[3] = (Texture)Resources.Load("Models/Characters/GenMats/Hair1");
                    } else { 
                        HOLD[3] = (Texture)Resources.Load("Models/Characters/GenMats/Hair2");
                    }
                    
                    HOLD[4] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/ofuda");
                    HOLD[5] = (Texture)Resources.Load("Models/Characters/Reimu/MikoTextures/face1");
                    HOLD[6] = (Texture)Resources.Load("Models/Characters/GenMats/mouth");
                }
                // Slot 0 covers the outfit meshes with index -1, the rod and the five hand meshes.
                Texture B = HOLD[0];

                // rod carries right-hand index 11 like Rhand1, so it is visible exactly when
                // Rhand1 is. Rhand2 takes 10, so the index order here does not follow the mesh
                // names.
                pallet.Recolor(H, R, L, 11, "rod", B, ob, status);
                pallet.Recolor(H, R, L, -1, "skirt", B, ob, status);
                pallet.Recolor(H, R, L, -1, "skirtbot", B, ob, status);
                pallet.Recolor(H, R, L, -1, "top1", B, ob, status);
                pallet.Recolor(H, R, L, -1, "leg", B, ob, status);
                pallet.Recolor(H, R, L, -1, "bow", B, ob, status);
                pallet.Recolor(H, R, L, -1, "deatails", B, ob, status);

                pallet.Recolor(H, R, L, 11, "Rhand1", B, ob, status);
                pallet.Recolor(H, R, L, 10, "Rhand2", B, ob, status);
                pallet.Recolor(H, R, L, 20, "Lhand1", B, ob, status);
                pallet.Recolor(H, R, L, 21, "Lhand2", B, ob, status);
                pallet.Recolor(H, R, L, 22, "Lhand3", B, ob, status);

                // Eyes and the three hair meshes use index -1 and are shown on every pass.
                B = HOLD[1];
                pallet.Recolor(H, R, L, -1, "eyes", B, ob, status);
                B = HOLD[2];
                pallet.Recolor(H, R, L, -1, "hair", B, ob, status);
                pallet.Recolor(H, R, L, -1, "hairside", B, ob, status);
                pallet.Recolor(H, R, L, -1, "backhair", B, ob, status);
                // hairfront alone reads slot 3, which lets color 10 texture it apart from the rest
                // of the hair.
                B = HOLD[3];
                pallet.Recolor(H, R, L, -1, "hairfront", B, ob, status);
                B = HOLD[4];
                // ofuda shares left-hand index 20 with Lhand1, so it is shown only while L is 20.
                pallet.Recolor(H, R, L, 20, "ofuda", B, ob, status);
                
                B = HOLD[5];
           		// This character has nine face_Na meshes on head indices 0..8, so H = 8 is valid
           		// here but hides every face of the first character.
           		pallet.Recolor(H, R, L, 0, "face_1a", B, ob, status);
                pallet.Recolor(H, R, L, 1, "face_2a", B, ob, status);
                pallet.Recolor(H, R, L, 2, "face_3a", B, ob, status);
                pallet.Recolor(H, R, L, 3, "face_4a", B, ob, status);
                pallet.Recolor(H, R, L, 4, "face_5a", B, ob, status);
                pallet.Recolor(H, R, L, 5, "face_6a", B, ob, status);
                pallet.Recolor(H, R, L, 6, "face_7a", B, ob, status);
                pallet.Recolor(H, R, L, 7, "face_8a", B, ob, status);
                pallet.Recolor(H, R, L, 8, "face_9a", B, ob, status);
                B = HOLD[6];
                // Mouth overlays cover head indices 4..8 only; with H from 0 to 3 the face shows
                // without one.
                pallet.Recolor(H, R, L, 4, "face_5b", B, ob, status);
                pallet.Recolor(H, R, L, 5, "face_6b", B, ob, status);
                pallet.Recolor(H, R, L, 6, "face_7b", B, ob, status);
                pallet.Recolor(H, R, L, 7, "face_8b", B, ob, status);
                pallet.Recolor(H, R, L, 8, "face_9b", B, ob, status);
        }
    }

    /// <summary>
    /// Body-part indices 0..9 are checked against H, 10..19 against R and 20..29 against L. A part
    /// is hidden when its index falls in a band but differs from that band's value. Indices below 0
    /// or above 29, such as the -1 used for outfit and hair meshes, are always shown.
    /// </summary>
    public static void Recolor(int H, int R, int L, int body_part_index, string Name, Texture TX, GameObject obj, int STATUS)
    {
        // hide is 1 for shown and 0 for hidden, and is reused below as the tint's alpha.
        int hide = 1;
        // Example: with H = 2, index 5 gives hide 0 and index 2 keeps hide 1. The bands do not
        // overlap, so at most one test can hide the part.
        if (body_part_index >= 0 && body_part_index <= 9 && body_part_index != H)
        {
            hide = 0;
        }
        else if (body_part_index >= 10 && body_part_index <= 19 && body_part_index != R)
        {
            hide = 0;
        }
        else if (body_part_index >= 20 && body_part_index <= 29 && body_part_index != L)
        {
            hide = 0;
        }

        // Name must be a direct child of obj. Transform.Find returns null for a missing child, and
        // reading gameObject from it then throws, which stops the rest of the alt_pallet pass.
        GameObject change = obj.transform.Find( Name ).gameObject;
        // The renderer is toggled on every call whatever STATUS is, so each pass reapplies the H,
        // R and L selection.
        if (hide == 0) {
            change.renderer.enabled = false;
        }
        else {  
            change.renderer.enabled = true;
        }

        // Only STATUS -1 reads TX; every other status ignores it.
        if (STATUS == -1)
        {
            change.renderer.material.mainTexture = TX;
        }
        // Statuses 0 and 1 use hide as the tint alpha, so hidden parts also turn fully
        // transparent. Status 1 uses channel values of 2 instead of 1.
        if (STATUS == 0)
        {
            change.renderer.material.color = new Color(1f, 1f, 1f, hide);
        }
        if (STATUS == 1)
        {
            change.renderer.material.color = new Color(2f, 2f, 2f, hide);
        }
        // Statuses 2, 3 and 4 swap the shader by name through Shader.Find, and they neither change
        // the texture nor set a tint tied to hide.
        if (STATUS == 2)
        {
            change.renderer.material.shader = Shader.Find("Custom/gray_cut_trans");
        }
         if (STATUS == 3)
        {
            change.renderer.material.shader = Shader.Find("Transparent/Cutout/Diffuse");
        }      
         // Status 4 also sets the tint alpha to 0 whatever hide is.
         if (STATUS == 4)
        {
            change.renderer.material.shader = Shader.Find("Transparent/Cutout/Diffuse");
			change.renderer.material.color = new Color(2f, 2f, 2f, 0f);
        }
    }
}
