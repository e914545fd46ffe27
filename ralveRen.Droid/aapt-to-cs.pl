#!/usr/bin/perl -p
# Turns the R.java that aapt makes from Resources/ into the C# class ralveRen.Droid.Resource.
s/^package .*;$/namespace ralveRen.Droid {/;
s/public final class R \{/public partial class Resource {/;
s/public static final class (\w+)/public static class \u$1/;
s/public static final int (\w+)=(\w+);/public const int \u$1 = $2;/;
$_ .= "}\n" if eof;
