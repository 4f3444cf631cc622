/*
 * Turns board, touch and score events into calls on the game manager, every board cell and the
 * booster-item singleton; every method is static, and all state is read through GameManager,
 * WinningConditions and MonoSingleton instances rather than held here. Stabilize and move events
 * sweep the grid column by column and notify each cell's piece and panel handlers. A touch-down
 * first passes the move guards, then places the selection marker, then may fire a gauge or ad
 * reward, and finally applies the booster chosen by CurrentITEM.ItemNumber. Booster use branches
 * on Application.loadedLevelName, so the same item spends stock and logs a different Adbrix event
 * per scene.
 */
using UnityEngine;

/// <summary>
/// Static relay with no fields of its own except the move-check delegate at the bottom; callers
/// reach it without any instance, so nothing here needs initialising or tearing down.
/// </summary>
public static class JMFRelay {

    /// <summary>
    /// Reads JMFUtils.gm on every access instead of caching it, so whichever GameManager JMFUtils
    /// currently exposes is the one used.
    /// </summary>
    private static GameManager gm {
        get { return JMFUtils.gm; }
    }

    /// <summary>
    /// Same pass-through for WinningConditions; this class only uses its Choice object, the marker
    /// drawn over the touched cell.
    /// </summary>
    private static WinningConditions wc {
        get { return JMFUtils.wc; }
    }


    /**
     * @fun 게임 시작 전 이벤트
     */
    public static void onPreGameStart() {
        //-- empty
    }

    /**
     * @fun 게임 시작 이벤트
     */
    public static void onGameStart() {
        // The board is indexed [x, y], with x over boardWidth and y over boardHeight; every cell
        // is initialised, empty ones included, so a 9 by 9 board gets 81 init calls.
        for(int i = 0; i < gm.boardWidth; i++) {
            for(int j = 0; j < gm.boardHeight; j++) {
                gm.board[i, j].init();
            }
        }
    }

    /**
     * @fun 유저 움직임 이벤트
     */
    public static void onPlayerMove() {
        for(int i = 0; i < gm.boardWidth; i++) {
            for(int j = 0; j < gm.boardHeight; j++) {
                // Only occupied cells have a piece whose handler can be called, so the isFilled
                // test keeps empty cells away from piece.pd.
                if(gm.board[i, j].isFilled) {
                    gm.board[i, j].piece.pd.onPlayerMove(gm.board[i, j]);
                }
                // Panel handlers run for every cell, filled or not, because a panel exists under
                // each cell whether or not a piece sits on it.
                gm.board[i, j].panel.pnd.onPlayerMove(gm.board[i, j].panel);
            }
        }

        //-- check possible moves
        if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2" || Application.loadedLevelName == "RankGame") {
            // The possible-move check runs only in GameScene, GameScene2 and RankGame; RunwayScene
            // and TimeGame boards get the per-cell move callbacks but no MoveCheck from here.
            MonoSingleton<GameManager1>.inst.MoveCheck();
        }
    }

    /**
     * @fun 블록 안정화 이벤트, 게임 보드에 매치되는 블록이 없을 때, 블록 리필 및 애니메이션 후
     */
    public static void onBoardStabilize() {
        //-- combo gain
        onComboEnd();

        // onComboEnd has already run by this point, so currentCombo is 0 before any piece or panel
        // sees the stabilize callback; the loop uses the same filled-piece and every-panel split
        // as onPlayerMove.
        for(int i = 0; i < gm.boardWidth; i++) {
            for(int j = 0; j < gm.boardHeight; j++) {
                if(gm.board[i, j].isFilled) {
                    gm.board[i, j].piece.pd.onBoardStabilize(gm.board[i, j]);
                }
                gm.board[i, j].panel.pnd.onBoardStabilize(gm.board[i, j].panel);
            }
        }
    }

    /**
     * @fun 연속해서 블록을 매치했을 때
     */
    public static void onCombo() {
        //-- empty
    }

    /**
     * @fun - 연속해서 블록을 매치시켰던 것이 끝났을 때
     * - 보통 다른 블록을 선택해서 매치시키거나, 아무것도 매치시키지 못했을 때
     */
    public static void onComboEnd() {
        //-- reset combo
        gm.currentCombo = 0;

        // The gauge-full flag exists only on the story scenes, so the reset is limited to
        // GameScene and GameScene2; in other scenes only currentCombo is cleared.
        if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
            MonoSingleton<GameManager1>.inst.Gauge.b_GaugeFull = false;
        }
    }

    /**
     * @fun 보드에 더 매치시킬 블록이 없을 때 이벤트
     */
    public static void onNoMoreMoves() {
        //-- empty
    }

    /**
     * @fun 보드 리셋 이벤트
     */
    public static void onBoardReset() {
        //-- empty
    }

    /**
     * @fun piece 를 클릭했을 때 이벤트
     */
    public static void onPieceClick(int x, int y) {
        // A plain click only hides the selection marker; the coordinates play no part, and the
        // actual booster work happens in onPieceDown.
        wc.Choice.renderer.enabled = false;
    }

    /**
     * @fun - piece 를 클릭했을 때 이벤트 (눌르고 있을 때)
     * - 물약, 아이템 등에서 사용
     */
    public static void onPieceDown(int x, int y) {
        // No touch action happens while the manager has frozen input.
        if(gm.canMove == false) {
            return;
        }
        // Proceeds only while a possible-move check is running or after one has finished; before
        // either, the touch is dropped without showing the marker.
        if(gm.isCheckingPossibleMoves == false && gm.checkedPossibleMove == false) {
            return;
        }
        // A cell with no piece object is ignored; the checks below read piece.master and piece.pd,
        // so they need a piece to exist.
        if(gm.board[x, y].piece == null) {
            return;
        }

        //-- show choised piece
        wc.Choice.transform.position = gm.board[x, y].position;
        // The marker is shown at the touched cell first; each booster that takes effect hides it
        // again, so a rejected target leaves it visible until release.
        wc.Choice.renderer.enabled = true;

        // Gauge and ad rewards exist only in the two story scenes and are checked before the
        // regular item switch, so one touch can trigger a reward and also an item if both are
        // armed.
        if((Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")) {
            if(MonoSingleton<GameManager1>.inst.Gauge.GaugeItemSelect) {
                // The gauge is flagged full before the target test below, so the flag is already
                // true when a target is rejected.
                MonoSingleton<GameManager1>.inst.Gauge.b_GaugeFull = true;

                // Target rule shared by most boosters: a filled cell must hold a destructible
                // piece, and an empty cell is rejected when its panel is matchable; for example,
                // an empty cell with a non-matchable panel is accepted.
                if(gm.board[x, y].piece.master.isFilled) {
                    if(!gm.board[x, y].piece.pd.isDestructible) {
                        return;
                    }
                }
                else if(gm.board[x, y].panel.isMatchable()) {
                    return;
                }

                // The gauge reward uses the same OriCheeseEvent coroutine and argument 20 as
                // booster 1, then empties the gauge and records it under its own Adbrix name.
                gm.StartCoroutine(gm.OriCheeseEvent(x, y, 20));
                wc.Choice.renderer.enabled = false;
                MonoSingleton<GameManager1>.inst.Gauge.GaugeZero();
                IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Cheese_Gauge");
                
                // EventOff(true) is called after every applied effect in this method.
                MonoSingleton<CurrentITEM>.inst.EventOff(true);
            } //if
            // The ad reward follows the same target rule and effect as the gauge, but it logs no
            // Adbrix event and clears ADViewITEM, so it can fire only once per grant.
            if(MonoSingleton<GameManager1>.inst.ADViewITEM) {
                if(gm.board[x, y].piece.master.isFilled) {
                    if(!gm.board[x, y].piece.pd.isDestructible) {
                        return;
                    }
                }
                else if(gm.board[x, y].panel.isMatchable()) {
                    return;
                }

                gm.StartCoroutine(gm.OriCheeseEvent(x, y, 20));
                wc.Choice.renderer.enabled = false;
                MonoSingleton<CurrentITEM>.inst.EventOff(true);
                MonoSingleton<GameManager1>.inst.ADViewITEM = false;
            }
        }

        //-- current item
        if(MonoSingleton<CurrentITEM>.inst.ItemSelect) {

            // ItemNumber picks the booster and also indexes m_CurrentItemCount, so each case
            // spends stock from its own slot; values outside 0 to 7 hit the default and do
            // nothing.
            switch(MonoSingleton<CurrentITEM>.inst.ItemNumber) {
                // Booster 0 spends its stock before its effect runs, and in RankGame it also adds
                // combo through increaseComboByItem with the item's own index.
                case 0:
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }

                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // On story level 2 with a TutoManager, the tutorial hook replaces the
                        // spend, so no stock is used and no Adbrix event is sent; without a
                        // TutoManager, level 2 spends like any other level.
                        if(MonoSingleton<GameManager1>.inst.LevelNum != 2) {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_OneCOLOR_Game");
                        }
                        else {
                            if(MonoSingleton<GameManager1>.inst.TutoManager != null) {
                                MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOff();
                            }
                            else {
                                MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                                MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                                IgaworksUnityPluginAOS.Adbrix.buy("ITEM_OneCOLOR_Game");
                            }
                        }
                    }
                    else {
                        // In non-story scenes the count is always decremented, but only
                        // RunwayScene, TimeGame and RankGame send an event; any other scene name
                        // spends silently.
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_OneCOLOR_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_OneCOLOR_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_OneCOLOR_RankGame");
                            gm.increaseComboByItem(0);
                        }
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);    

                    }

                    //-- 50대 50 문제 해결 (gm 코드 수정 void boardOut() if문 참고)
                    if(gm.board[x, y].panel.pnd is LockedPanel) {
                        // A LockedPanel cell is hit instead of destroyed, so the lock takes the
                        // damage and the piece stays; other cells get destroyInTime with a 0.15
                        // second delay.
                        gm.board[x, y].panelHit();
                    }
                    else {
                        gm.StartCoroutine(gm.destroyInTime(x, y, .15f, 20));
                    }

                    // Each applied booster hides the marker and the item background and resets the
                    // CurrentITEM transform through sZ(50).
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);

                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;

                case 1:
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }

                    // Booster 1 runs its effect before spending, and unlike boosters 0, 4, 5 and 6
                    // it has no tutorial exemption, so every story level spends one.
                    gm.StartCoroutine(gm.OriCheeseEvent(x, y, 20));
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
				
                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {	
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
						IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Cheese_Game");
                    }
                    else {
                        // Non-story scenes decrement first and then pick the event name by scene;
                        // only RankGame also adds combo.
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Cheese_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Cheese_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Cheese_RankGame");
                            gm.increaseComboByItem(1);
                        }
                    }
					
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;
			
                case 2: //spider web
                    // The spider web has its own target rule: an empty cell is rejected only if
                    // its panel is matchable, and a filled cell may hold an indestructible piece.
                    if(!gm.board[x, y].piece.master.isFilled && gm.board[x, y].panel.isMatchable()) {
                        return;
                    }

                    // The web must also land on a switchable panel, checked after the emptiness
                    // test.
                    if(!gm.board[x, y].panel.isSwitchable()) {
                        return;
                    }

                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // The web takes two touches: the first places Spider through SpiderEvent
                        // without spending anything, and the second places Spider2 and then
                        // spends, logs and closes the item.
                        if(!MonoSingleton<GameManager1>.inst.Spider.activeSelf) {
                            gm.StartCoroutine(gm.SpiderEvent(x, y));
                            wc.Choice.renderer.enabled = false;
                        }
                        else if(!MonoSingleton<GameManager1>.inst.Spider2.activeSelf) {
                            // Spider1Pos holds the first web's cell, so a second touch on that
                            // same cell is refused; for example, after (3, 4), touching (3, 4)
                            // again does nothing, while (3, 5) proceeds.
                            if(MonoSingleton<GameManager1>.inst.Spider1Pos == new Vector2(x, y)) {
                                return;
                            }
                            gm.StartCoroutine(gm.Spider2Event(x, y));
                            wc.Choice.renderer.enabled = false;

                            // In the story scenes the spider event is logged before the count is
                            // decremented, and there is no tutorial hook for this booster.
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Spider_GameScene");
                        
                            MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                            MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
						
                            if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                                if(MonoSingleton<GameManager1>.inst.LevelNum != 3) {
                                    MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                                }
                                else {
                                    MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                                }
                            } 
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        }
                    }
                    // RankGame
                    else if(Application.loadedLevelName == "RankGame") {
                        // RankGame keeps both spider objects and Spider1Pos on GameManager1, the
                        // same as the story scenes, and also adds combo for item 2.
                        if(!MonoSingleton<GameManager1>.inst.Spider.activeSelf) {
                            gm.StartCoroutine(gm.SpiderEvent(x, y));
                            wc.Choice.renderer.enabled = false;
                        }
                        else if(!MonoSingleton<GameManager1>.inst.Spider2.activeSelf) {
                            if(MonoSingleton<GameManager1>.inst.Spider1Pos == new Vector2(x, y)) {
                                return;
                            }
                            gm.StartCoroutine(gm.Spider2Event(x, y));
                            wc.Choice.renderer.enabled = false;

                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Spider_RankGame");
                            gm.increaseComboByItem(2);
                        
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                            MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                            MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        }
                    }
                    // TimeGame
                    else if(Application.loadedLevelName == "TimeGame") {
                        // TimeGame keeps its spider objects and first position on TimeGameManager,
                        // so the two-touch state is read from a different singleton than in the
                        // story scenes.
                        if(!MonoSingleton<TimeGameManager>.inst.Spider.activeSelf) {
                            gm.StartCoroutine(gm.SpiderEvent(x, y));
                            wc.Choice.renderer.enabled = false;
                        }
                        else if(!MonoSingleton<TimeGameManager>.inst.Spider2.activeSelf) {
                            if(MonoSingleton<TimeGameManager>.inst.Spider1Pos == new Vector2(x, y)) {
                                return;
                            }
                            gm.StartCoroutine(gm.Spider2Event(x, y));
                            wc.Choice.renderer.enabled = false;

                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Spider_TimeGame");
                        
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                            MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                            MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        }
                    }
                    // Runway
                    else if(Application.loadedLevelName == "RunwayScene") {
                        // RunwayScene keeps the spider state on ModelWalking; in any scene not
                        // named here, a spider touch has no effect and spends nothing.
                        if(!MonoSingleton<ModelWalking>.inst.Spider.activeSelf) {
                            gm.StartCoroutine(gm.SpiderEvent(x, y));
                            wc.Choice.renderer.enabled = false;
                        }
                        else if(!MonoSingleton<ModelWalking>.inst.Spider2.activeSelf) {
                            if(MonoSingleton<ModelWalking>.inst.Spider1Pos == new Vector2(x, y)) {
                                return;
                            }
                            gm.StartCoroutine(gm.Spider2Event(x, y));
                            wc.Choice.renderer.enabled = false;

                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Spider_Runway");
                        
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                            MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                            MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        }
                    }


                    
                break;
			
                case 3:
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }
				
                    // The coordinates are packed as {x, y} for performPower on pieceTypes[1], and
                    // the HorizontalScissor prefab from Resources is created at the cell as the
                    // visual.
                    int[] iArr = {x, y};
                    gm.pieceTypes[1].performPower(iArr);
                    Object.Instantiate(Resources.Load("HorizontalScissor"), gm.board[x, y].position.pZ(-15), Quaternion.identity);
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
				
                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // Booster 3 has no tutorial exemption, so every story level spends one and
                        // logs the horizontal event.
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Horizontal_Game");
                    }
                    else {
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Horizontal_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Horizontal_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Horizontal_RankGame");
                            gm.increaseComboByItem(3);
                        }
                    }
					
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;
			
                case 4: //가위 세로 블럭 삭제
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }
				
                    // Works like booster 3 but uses pieceTypes[2] and the VerticalScissor prefab.
                    int[] jArr = {x, y};
                    gm.pieceTypes[2].performPower(jArr);
                    Object.Instantiate(Resources.Load("VerticalScissor"), gm.board[x, y].position.pZ(-15), Quaternion.identity);
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
				
                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // Level 5 with a TutoManager runs the tutorial hook instead of spending,
                        // yet the Adbrix event below is sent on every story level, tutorial
                        // included.
                        if(MonoSingleton<GameManager1>.inst.LevelNum != 5) {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
                        else if(MonoSingleton<GameManager1>.inst.TutoManager != null) {
                            MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOff();
                        }
                        else {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
						IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Vertical_Game");
                    }
                    else {
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Vertical_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Vertical_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_Vertical_RankGame");
                            gm.increaseComboByItem(4);
                        }
                    }
					
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;
			
                case 5: //된장 5개
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }
				
                    // Booster 5 runs CheeaseEvent with argument 20 at the touched cell before any
                    // stock is spent.
                    gm.StartCoroutine(gm.CheeaseEvent(x, y, 20));
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
				
                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // Level 6 with a TutoManager is exempt from spending, but the event is
                        // still logged on every story level.
                        if(MonoSingleton<GameManager1>.inst.LevelNum != 6) {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
                        else if(MonoSingleton<GameManager1>.inst.TutoManager != null) {
                            MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOff();
                        }
                        else {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
						
                        IgaworksUnityPluginAOS.Adbrix.buy("ITEM_+Bumb_Game");
                    }
                    else {
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_+Bumb_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_+Bumb_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_+Bumb_RankGame");
                            gm.increaseComboByItem(5);
                        }

                    }
					
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;
			
                case 6: //배틀식용유 5개 
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }
				
                    // Booster 6 runs the Christmas coroutine at the cell; level 7 with a
                    // TutoManager is exempt from spending and is still logged.
                    gm.StartCoroutine(gm.Christmas(x, y, 20));
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
				
                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        if(MonoSingleton<GameManager1>.inst.LevelNum != 7) {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
                        else if(MonoSingleton<GameManager1>.inst.TutoManager != null) {
                            MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOff();
                        }
                        else {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber] -= 1;
                        }
						
                        IgaworksUnityPluginAOS.Adbrix.buy("ITEM_XBomb_Game");
                    }
                    else {
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_XBomb_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_XBomb_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_XBomb_RankGame");
                            gm.increaseComboByItem(6);
                        }
                    }
					
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                break;
			
                case 7: //토마토케찹 , 올컬러 
                    if(gm.board[x, y].piece.master.isFilled) {
                        if(!gm.board[x, y].piece.pd.isDestructible) {
                            return;
                        }
                    }
                    else if(gm.board[x, y].panel.isMatchable()) {
                        return;
                    }

                    if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
                        // Stock is spent unless this is level 8 and a TutoManager exists, and the
                        // tutorial hook then runs whenever a TutoManager exists; for example,
                        // level 3 with a TutoManager spends, logs, and also calls
                        // Tuto_Item_EventOff.
                        if(MonoSingleton<GameManager1>.inst.LevelNum != 8 || MonoSingleton<GameManager1>.inst.TutoManager == null) {
                            MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_AllCOLOR_Game");
                        }
                        if(MonoSingleton<GameManager1>.inst.TutoManager != null) {
                            MonoSingleton<CurrentITEM>.inst.Tuto_Item_EventOff();
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                        }
                    }
                    else {
                        // Non-story scenes spend and close the item before logging; RankGame also
                        // adds combo for item 7.
                        MonoSingleton<CurrentITEM>.inst.m_CurrentItemCount[MonoSingleton<CurrentITEM>.inst.ItemNumber]--;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);    
                        if(Application.loadedLevelName == "RunwayScene") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_AllCOLOR_Runway");
                        }
                        else if(Application.loadedLevelName == "TimeGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_AllCOLOR_TimeGame");
                        }
                        else if(Application.loadedLevelName == "RankGame") {
                            IgaworksUnityPluginAOS.Adbrix.buy("ITEM_AllCOLOR_RankGame");
                            gm.increaseComboByItem(7);
                        }
                    }

                    // Booster 7 applies its effect only after the bookkeeping, through
                    // pieceTypes[4].powerMatched with the touched cell as both coordinate pairs
                    // and the touched piece's pd as the last argument.
                    gm.pieceTypes[4].powerMatched(x, y, x, y, true, gm.pieceTypes[4], gm.board[x, y].piece.pd);
                    wc.Choice.renderer.enabled = false;
                    MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
                    MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
                    // Returns directly instead of breaking, which ends the method as a break
                    // would, since nothing follows the switch.
                    return;
                default:
                    return;
            } //switch    
        } //if
    }

    /**
     * @fun piece 를 놓았을 때 이벤트
     */
    public static void onPieceRelease() {
        // Releasing a touch always hides the marker, including after a rejected booster target
        // left it visible.
        wc.Choice.renderer.enabled = false;
    }


    /**
     * @fun 점수를 획득할 때 이벤트, 이를 이용하여 획득한 점수를 변조할 수 있다.
     */
    public static int onScoreIssue(int scoreGain) {
        // Score hook that returns its input unchanged, so a gain of 120 is reported as 120; the
        // local variable is where a caller-visible adjustment would go.
        int ret = scoreGain;

        return ret;
    }



    /// <summary>
    /// Public static delegate slot shared across the process; it starts null, and invoking a null
    /// delegate throws, so a caller must check it before calling.
    /// </summary>
    public static MoveCheckFunc cMoveCheck_ = null;
    /// <summary>
    /// Signature for the move-check callback: no arguments and no return value.
    /// </summary>
    public delegate void MoveCheckFunc();
} //class
