/*
 * Drives the splash and login scenes with scripted frames, keys and taps, checking that a
 * configured account fills the global and on-screen id and name, that both scenes reach "GameCase
 * 1" whether sign-in works or fails, and that signing out clears authentication.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void Splash_signs_in_then_any_key_opens_the_menu()
    {
        Do("account ann");
        Host.Start("Splash");
        Do("frames 5");
        Assert.Equal("id-ann", Global._id);
        Assert.Equal("ann", Global._user_name);
        Assert.Equal("Splash", Scene);
        // After sign-in the splash waits for input; a key plus one frame switches scenes.
        Do("key", "frames 1");
        Assert.Equal("GameCase 1", Scene);
        Do("frames 1");
        // A restart while already signed in must still reach the menu on a key.
        Host.Start("Splash");
        Do("frames 1", "key", "frames 1");
        Assert.Equal("GameCase 1", Scene);
    }

    [Fact]
    public void Splash_goes_on_to_the_menu_on_a_touch_after_a_failed_sign_in()
    {
        Host.Start("Splash");
        // With no account set, sign-in fails and the id stays empty, yet a touch still advances.
        Do("frames 1", "tap 900", "frames 1");
        Assert.Equal("", Global._id);
        Assert.Equal("GameCase 1", Scene);
    }

    [Fact]
    public void Login_screen_shows_id_and_name_opens_the_menu_and_signs_out()
    {
        Do("account ann");
        Host.Start("GPGS");
        GPGS login = Get<GPGS>("GPGS");
        Do("frames 1");
        Assert.Equal("id-ann", login._id.text);
        Assert.Equal("ann", login._user_name.text);
        Assert.Equal("GameCase 1", Scene);
        Do("frames 1");
        Host.Start("GPGS");
        Do("frames 1");
        Assert.Equal("GameCase 1", Scene);
        login.Logout();
        Assert.False(Social.localUser.authenticated);
    }

    [Fact]
    public void Login_screen_opens_the_menu_when_sign_in_fails()
    {
        Host.Start("GPGS");
        Do("frames 1");
        Assert.False(Social.localUser.authenticated);
        Assert.Equal("GameCase 1", Scene);
    }
}
