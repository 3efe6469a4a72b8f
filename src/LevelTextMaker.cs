/*
 * Creates one shared maker on first use, which loads the LevelText prefab from Resources once and
 * then spawns copies labelled with the current loaded level index.
 */
using System;
using UnityEngine;

public class LevelTextMaker {
    
    private LevelText LevelTextPrefab;
    public static LevelTextMaker instance;

    private LevelTextMaker() {
        LevelTextPrefab = Resources.Load<LevelText>("LevelText");
    }

    public LevelText CreateLevelText(Vector2 position) {
        // The copy spawns three units above the given point, so (2, 0) gives (2, 3).
        LevelText levelText = UnityEngine.Object.Instantiate(LevelTextPrefab, new Vector2(position.x, position.y + 3), Quaternion.identity) as LevelText;
        TextMesh textMesh = levelText.GetComponent<TextMesh>();
        textMesh.text = "You have finished Level " + Application.loadedLevel;
        return levelText;
    }

    public static LevelTextMaker GetInstance() {
        if (instance == null) {
            instance = new LevelTextMaker();
        }
        return instance;
    }
}
