/*
 * Runs xUnit checks that drive the game scripts through Example's helpers: each test builds a
 * fresh scene, feeds it frames, touches or a mouse drag, then asserts on public fields, active
 * flags and UI text. Engine state such as Time.deltaTime and Input.mousePosition is static, so
 * tests set it before relying on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Example;

public class GameTests
{
    [Fact]
    public void MenuButtonLoadsTheLevel()
    {
        new GameObject("Menu").AddComponent<Button>().ConversionScene("Level2");
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void ScoreCountsWholeSeconds()
    {
        var gm = Scene(1);
        // Three frames of 0.5 seconds make 1.5 seconds, and the text shows 1.
        Frames(gm, 0.5f, 3);
        Assert.Equal("分數:1", gm.ScoringText.text);
    }

    [Fact]
    public void AnEventEveryFiveSeconds()
    {
        var outcomes = new SortedSet<string>();
        // Outcomes are random, so 200 games are played to gather every combination; one that is
        // never reached makes the set comparison fail.
        for (int game = 0; game < 200; game++)
        {
            var gm = Scene(1);
            // Two 2.5-second frames make exactly 5 seconds, after which eventtime must read 0.
            Frames(gm, 2.5f, 2);
            Assert.Equal(0, gm.eventtime);
            // -1 means the Destination sits on none of the three points.
            int location = Array.FindIndex(gm.Locationchanges, l => l.position == gm.Destination.transform.position);
            outcomes.Add($"{Math.Round(gm.Rad.speed * 10)} {Math.Round(gm.Green.speed * 10)} {location}");
        }
        Assert.Equal(new[] { "1 1 0", "1 1 1", "1 1 2", "1 2 -1", "1 2 1", "2 1 -1", "2 1 2" }, outcomes);
    }

    [Fact]
    public void DragFollowsTheMouse()
    {
        var player = Player(Scene(1));
        Input.mousePosition = new Vector3(3, 4, 0);
        player.gameObject.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(3, 4, 20), player.transform.position);
    }

    [Fact]
    public void TransferIsRecruitedOnce()
    {
        var gm = Scene(1);
        var transfer = new GameObject("transfer");
        Touch(Player(gm), transfer);
        Assert.Equal(2, gm.playerNumber);
        Assert.Same(gm, transfer.GetComponent<Player>().GM);
        Assert.True(transfer.GetComponent<SphereCollider>().isTrigger);
        // A second touch of the same object, which now already holds a Player, leaves the count at
        // 2.
        Touch(Player(gm), transfer);
        Assert.Equal(2, gm.playerNumber);
    }

    [Fact]
    public void HazardsEndTheGameWithTheLastPlayer()
    {
        var gm = Scene(2);
        var first = Player(gm);
        Touch(first, gm.Green.gameObject);
        Assert.False(first.gameObject.activeSelf);
        Assert.Equal(1, gm.playerNumber);
        Assert.False(gm.SettlementUI.activeSelf);
        Touch(Player(gm), gm.Rad.gameObject);
        Assert.Equal(0, gm.playerNumber);
        Assert.True(gm.SettlementUI.activeSelf);
        Assert.Equal("你的分數:0", gm.SettlementText.text);
    }

    [Fact]
    public void DestinationShowsTheScore()
    {
        var gm = Scene(1);
        var player = Player(gm);
        // Three frames of 1 second each give the score of 3 checked below.
        Frames(gm, 1, 3);
        Touch(player, gm.Destination);
        Assert.False(player.gameObject.activeSelf);
        Assert.True(gm.SettlementUI.activeSelf);
        Assert.Equal("你的分數:3", gm.SettlementText.text);
    }
}
